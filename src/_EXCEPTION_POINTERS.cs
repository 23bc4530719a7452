using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The exception record and the context of a native exception.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[UnsafeValueType]
internal struct _EXCEPTION_POINTERS
{
	private long pad;
}
