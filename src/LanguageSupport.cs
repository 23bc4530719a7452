using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The module loader's state: its only member is the slot of the current load-failure message, a LoadMessageHandle.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[UnsafeValueType]
internal struct LanguageSupport
{
	private long pad;
}
