using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_lib
{
    /// <summary>
    /// The native command login handler.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct command_handler_login_t
    {
        private long pad;
    }
}
