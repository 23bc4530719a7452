namespace NativeLayouts
{
    /// <summary>
    /// A stateless cc string allocator: one byte in native code, no state.
    /// </summary>
    internal struct vb
    {
    }
}
