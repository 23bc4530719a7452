namespace NativeLayouts
{
    /// <summary>
    /// A tag type: one byte in native code, no state.
    /// </summary>
    internal struct AllocatorTag
    {
    }
}
