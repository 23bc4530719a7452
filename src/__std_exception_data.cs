using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// A native exception's data: its message, then whether it owns it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[UnsafeValueType]
internal struct __std_exception_data
{
	private long pad;
}
