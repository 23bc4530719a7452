using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    /// <summary>
    /// A list node: the next node at +0, the previous one at +8 and its narrow string at +16.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct StringListNode
    {
        private long pad;
    }
}
