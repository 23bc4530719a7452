using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_comm
{
    /// <summary>
    /// The base of the native socket classes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct BaseSocket
    {
        private long pad;
    }
}
