/*
 * Gives the native scheduler an opaque 8-byte managed shape, used only through pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_lib.schedule
{
    /// <summary>
    /// The native engine's scheduler.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct schedule_engine_t
    {
        /// <summary>
        /// Only reserves the size; managed code reads nothing here.
        /// </summary>
        private long pad;
    }
}
