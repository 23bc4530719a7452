using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace control_lib
{
    /// <summary>
    /// The native engine: a 632-byte block, freed with that size by DeleteEngine.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 632)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct engine_t
    {
        private long pad;
    }
}
