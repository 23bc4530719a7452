/*
 * Holds 968 opaque bytes of a native C++ value; the long sets alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_lib
{
    [NativeCppClass]
    [UnsafeValueType]
    [StructLayout(LayoutKind.Sequential, Size = 968)]
    internal struct vst_property_repo_t
    {
        private long pad;
    }
}
