using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The 40-byte native critical section that EnterCriticalSection enters: the owning thread and how often it
/// has entered are what a re-entrant enter reads.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct _RTL_CRITICAL_SECTION
{
	public IntPtr DebugInfo;
	public int LockCount;
	public int RecursionCount;
	public IntPtr OwningThread;
	public IntPtr LockSemaphore;
	public ulong SpinCount;
}
