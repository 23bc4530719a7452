namespace NativeLayouts
{
    /// <summary>
    /// A stateless list-node allocator: one byte in native code, no state.
    /// </summary>
    internal struct StringListNodeAllocator
    {
    }
}
