/*
 * Gives the native response handler an opaque 8-byte managed shape, used only through pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_comm
{
    /// <summary>
    /// A native response handler.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ResponseHandler
    {
        /// <summary>
        /// Only reserves the size; managed code reads nothing here.
        /// </summary>
        private long pad;
    }
}
