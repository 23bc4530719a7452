using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_lib.lua
{
    /// <summary>
    /// A Lua TCP socket: the interface part, then its TcpClient (+8), NetworkStream (+16), SslStream (+24) and CallbackInfoSsl (+32) slots.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct net_socket_t
    {
        private long pad;
    }
}
