using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_lib.lua
{
    /// <summary>
    /// A Lua HTTP client: the interface part, then its WebClient slot at +8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct win_http_t
    {
        private long pad;
    }
}
