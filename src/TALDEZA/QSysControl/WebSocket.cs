using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TALDEZA.QSysControl
{
    /// <summary>
    /// A native WebSocket client: its base with the Dictionary slot, then its EventWaitHandle, WebSocket and CallbackHelper slots.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct WebSocket
    {
        private long pad;
    }
}
