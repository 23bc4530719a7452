using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_lib.lua
{
    /// <summary>
    /// The interface part of a Lua I/O object: its first 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct http_imp_t
    {
        private long pad;
    }
}
