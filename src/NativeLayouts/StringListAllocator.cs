namespace NativeLayouts
{
    /// <summary>
    /// The list-node allocator that a string list holds: one byte in native code, no state.
    /// </summary>
    internal struct StringListAllocator
    {
    }
}
