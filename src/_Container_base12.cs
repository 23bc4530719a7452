using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// A container base: its owner slot in the first 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[UnsafeValueType]
internal struct _Container_base12
{
	private long pad;
}
