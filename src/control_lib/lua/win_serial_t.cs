using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_lib.lua
{
    /// <summary>
    /// A Lua serial port: the interface part, its SerialPort slot at +8, then its blocking-read flag at +16.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct win_serial_t
    {
        private long pad;
    }
}
