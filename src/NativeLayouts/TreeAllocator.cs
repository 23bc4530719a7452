namespace NativeLayouts
{
    /// <summary>
    /// The tree-node allocator that a tree holds: one byte in native code, no state.
    /// </summary>
    internal struct TreeAllocator
    {
    }
}
