using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    /// <summary>
    /// An iterator over LinkedNodes: the 8 bytes are the node, whose value starts 32 bytes in.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct LinkedNodeIterator
    {
        private long pad;
    }
}
