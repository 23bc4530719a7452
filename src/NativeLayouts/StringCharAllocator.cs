namespace NativeLayouts
{
    /// <summary>
    /// The character allocator that a narrow string holds: one byte in native code, no state.
    /// </summary>
    internal struct StringCharAllocator
    {
    }
}
