using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    /// <summary>
    /// A narrow string: 16 bytes of inline text or a heap pointer, the length at +16 and the capacity at +24; capacity 15 means the text is inline, and the text always ends with a 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct NarrowString
    {
        private long pad;
    }
}
