using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_lib
{
    /// <summary>
    /// The native engine's start-up arguments.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct engine_args_t
    {
        private long pad;
    }
}
