namespace NativeLayouts
{
    /// <summary>
    /// A stateless tree-node allocator: one byte in native code, no state.
    /// </summary>
    internal struct TreeNodeAllocator
    {
    }
}
