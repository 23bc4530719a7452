using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_lib
{
    /// <summary>
    /// Holds the critical section it entered, in its 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct critical_section_capture_t
    {
        private long pad;
    }
}
