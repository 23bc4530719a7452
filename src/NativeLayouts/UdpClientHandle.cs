using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    /// <summary>
    /// Holds one GCHandle to the UdpClient of a udp_socket_t; the handle's value fills the 8 bytes and 0 means none.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct UdpClientHandle
    {
        private long pad;
    }
}
