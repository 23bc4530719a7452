namespace NativeLayouts
{
    /// <summary>
    /// The narrow-string allocator that a string vector holds: one byte in native code, no state.
    /// </summary>
    internal struct StringVectorAllocator
    {
    }
}
