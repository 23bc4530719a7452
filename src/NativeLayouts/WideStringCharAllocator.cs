namespace NativeLayouts
{
    /// <summary>
    /// The wide-character allocator that a wide string holds: one byte in native code, no state.
    /// </summary>
    internal struct WideStringCharAllocator
    {
    }
}
