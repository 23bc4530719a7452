namespace NativeLayouts
{
    /// <summary>
    /// A stateless wide-character allocator: one byte in native code, no state.
    /// </summary>
    internal struct WideCharAllocatorAlt
    {
    }
}
