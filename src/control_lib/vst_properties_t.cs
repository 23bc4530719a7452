/*
 * Reserves 424 bytes for a native C++ value, sized by StructLayout, not fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_lib
{
    [NativeCppClass]
    [UnsafeValueType]
    [StructLayout(LayoutKind.Sequential, Size = 424)]
    internal struct vst_properties_t
    {
        private long pad;
    }
}
