using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    /// <summary>
    /// The value part of a narrow string: its buffer, then its length and capacity.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct NarrowStringValue
    {
        private long pad;

        /// <summary>
        /// The first 16 bytes: the inline narrow text, or the pointer to the heap text.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        [NativeCppClass]
        [UnsafeValueType]
        internal struct _Bxty
        {
            private long pad;
        }
    }
}
