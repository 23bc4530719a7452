using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    /// <summary>
    /// A list iterator: the 8 bytes are the StringListNode, whose string starts 16 bytes in.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct StringListIterator
    {
        private long pad;
    }
}
