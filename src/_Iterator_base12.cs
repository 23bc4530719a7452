using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// An iterator base: its parent's owner slot, then its next iterator.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[UnsafeValueType]
internal struct _Iterator_base12
{
	private long pad;
}
