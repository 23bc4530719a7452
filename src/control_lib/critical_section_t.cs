using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_lib
{
    /// <summary>
    /// Wraps one _RTL_CRITICAL_SECTION; EnterSection passes it as one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct critical_section_t
    {
        private long pad;
    }
}
