using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    /// <summary>
    /// Opaque value part of a LinkedNodeContainer; managed code passes only pointers to it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct LinkedNodeContainerValue
    {
        private long pad;
    }
}
