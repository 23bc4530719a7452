/*
 * An 80-byte opaque block; the single long field only supplies 8-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_lib
{
    [StructLayout(LayoutKind.Sequential, Size = 80)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct vst_network_source_audio_properties_t
    {
        private long pad;
    }
}
