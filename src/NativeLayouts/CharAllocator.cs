namespace NativeLayouts
{
    /// <summary>
    /// A stateless character allocator: one byte in native code, no state.
    /// </summary>
    internal struct CharAllocator
    {
    }
}
