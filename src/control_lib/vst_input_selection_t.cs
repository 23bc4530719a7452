/*
 * Reserves 104 bytes for a native C++ value without declaring any of its fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_lib
{
    [StructLayout(LayoutKind.Sequential, Size = 104)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct vst_input_selection_t
    {
        private long pad;
    }
}
