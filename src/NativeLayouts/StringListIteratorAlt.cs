using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    /// <summary>
    /// A node iterator: the 8 bytes are the StringListNode, whose string starts 16 bytes in.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct StringListIteratorAlt
    {
        private long pad;
    }
}
