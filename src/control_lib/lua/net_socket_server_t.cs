using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_lib.lua
{
    /// <summary>
    /// A Lua TCP server: the interface part, then its TcpListener (+8) and AutoResetEvent (+16) slots.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct net_socket_server_t
    {
        private long pad;
    }
}
