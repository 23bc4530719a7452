using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_comm
{
    /// <summary>
    /// A native response server; its first 4 bytes count the responses it has served.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct response_server_t
    {
        private long pad;
    }
}
