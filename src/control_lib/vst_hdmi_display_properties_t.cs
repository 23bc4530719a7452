/*
 * Holds a native C++ value as 248 opaque bytes with no exposed fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_lib
{
    [StructLayout(LayoutKind.Sequential, Size = 248)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct vst_hdmi_display_properties_t
    {
        private long pad;
    }
}
