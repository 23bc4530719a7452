using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_comm
{
    /// <summary>
    /// A response of the module's native communication layer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct response_abc
    {
        private long pad;
    }
}
