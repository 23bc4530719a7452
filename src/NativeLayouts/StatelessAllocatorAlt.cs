namespace NativeLayouts
{
    /// <summary>
    /// A stateless allocator: one byte in native code, no state.
    /// </summary>
    internal struct StatelessAllocatorAlt
    {
    }
}
