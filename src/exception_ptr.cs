using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// A native exception pointer: the exception object, then its shared count.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[UnsafeValueType]
internal struct exception_ptr
{
	private long pad;
}
