/*
 * Gives managed code an opaque 232-byte block matching a native C++ value's size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_lib
{
    [StructLayout(LayoutKind.Sequential, Size = 232)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct vst_hdmi_source_properties_t
    {
        private long pad;
    }
}
