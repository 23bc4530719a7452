namespace NativeLayouts
{
    /// <summary>
    /// A stateless narrow-string allocator: one byte in native code, no state.
    /// </summary>
    internal struct NarrowStringAllocator
    {
    }
}
