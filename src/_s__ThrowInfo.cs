using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The native description of a thrown type; passed only as a pointer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[UnsafeValueType]
internal struct _s__ThrowInfo
{
	private long pad;
}
