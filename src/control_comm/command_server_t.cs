using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_comm
{
    /// <summary>
    /// A native command server; its first 4 bytes count the commands it has handled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct command_server_t
    {
        private long pad;
    }
}
