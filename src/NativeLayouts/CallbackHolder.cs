using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    /// <summary>
    /// Holds a callback: the callable's storage, with the pointer to the held callable in the last 8 bytes (null when empty).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CallbackHolder
    {
        private long pad;
    }
}
