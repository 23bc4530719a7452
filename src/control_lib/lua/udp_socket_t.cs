using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_lib.lua
{
    /// <summary>
    /// A Lua UDP socket: the interface part, then its UdpClient slot at +8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct udp_socket_t
    {
        private long pad;
    }
}
