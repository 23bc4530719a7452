using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    /// <summary>
    /// Holds one GCHandle to the WebSocketSharp connection of a WebSocket; the handle's value fills the 8 bytes and 0 means none.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct WebSocketHandle
    {
        private long pad;
    }
}
