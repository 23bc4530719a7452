/*
 * Connects managed code to a native control engine through one static class. It declares the
 * native entry points, tracks the module's load and unload state, and supplies the small helpers
 * that native-layout data needs from managed code. Managed objects such as sockets, streams,
 * serial ports, listeners and locks are reached from native memory through 8-byte slots. Each slot
 * holds a GCHandle, with matching Alloc or Set, Get, Assign, Copy and Free methods. String,
 * vector, list and tree helpers work on raw memory at fixed offsets and get and return blocks
 * through AllocateBlock and DeallocateBlock, which wrap the native new and delete. Loading starts
 * at LoadModule, which counts users, builds the process and per-domain exit lists and hooks
 * OnAppDomainUnload; unloading runs those lists last-first and, for the last user, the
 * process-wide cleanup.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using control_comm;
using control_lib;
using NativeLayouts;
using TALDEZA.QSysControl;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps each of these static value-type fields at one address for its
	/// whole lifetime, so a pointer to one can be handed to native code and stays valid.
	/// </summary>
	[FixedAddressValueType]
	internal static ExitLock ExitLockA;

	[FixedAddressValueType]
	internal static ExitLock ExitLockB;

	[FixedAddressValueType]
	internal static CriticalSectionState CriticalSectionState;

	[FixedAddressValueType]
	internal static ExitLock ExitLockC;

	/// <summary>
	/// Once-flag for OnAppDomainUnload: Interlocked.Exchange writes 1 into it, and only the caller
	/// that saw 0 go in does the exit work. ResetExitHandlerCount puts it back to 0, which lets a
	/// later unload run that work again.
	/// </summary>
	[FixedAddressValueType]
	internal static int ExitHandlerRunCount;

	/// <summary>
	/// Each of ProgressOne to ProgressFour has its own Reset method in this class that sets it to
	/// Progress.NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress ProgressOne;

	[FixedAddressValueType]
	internal static Progress ProgressTwo;

	/// <summary>
	/// InitializeLanguageSupport sets this to 1 once the domain exit list exists. OnAppDomainUnload
	/// does nothing while it is 0, and ResetQueueCount clears it.
	/// </summary>
	[FixedAddressValueType]
	internal static int ExitRegisterCount;

	/// <summary>
	/// Guards the process-wide exit list. InitializeLanguageSupport calls _initatexit_m only while
	/// this is false and sets it afterward, so a second load in the same process keeps the first
	/// list. ClearHasStarted makes the next load build it again.
	/// </summary>
	[FixedAddressValueType]
	internal static bool IsNativeStartupDone;

	[FixedAddressValueType]
	internal static Progress ProgressThree;

	[FixedAddressValueType]
	internal static Progress ProgressFour;

	/// <summary>
	/// The exit-list pointers hold EncodePointer results and must be decoded before use. They
	/// point at delegate*<void> entries but are typed void*, because Mono's JIT cannot compile a
	/// field or local typed as a pointer to a function pointer.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* __onexitend_app_domain;

	/// <summary>
	/// Raw pointer form of a GCHandle to the object that EnterThreadScope creates, or null when no
	/// object is held. It is a plain static, not per thread, so every thread reads and writes the
	/// same value.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* ThreadValueHandle;

	/// <summary>
	/// Nesting count for EnterThreadScope and LeaveThreadScope. EnterThreadScope resets it to 0
	/// when it creates a new object; when LeaveThreadScope brings it back to 0, the object's handle
	/// is freed.
	/// </summary>
	[FixedAddressValueType]
	internal static int ThreadDepth;

	/// <summary>
	/// Capacity of the domain exit list in 8-byte entries: _initatexit_app_domain allocates 256
	/// bytes and stores 32 here.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Encoded address of the domain list's first entry. It is null until _initatexit_app_domain
	/// runs and null again after RunExitList frees the list. While the list is empty it equals
	/// __onexitend_app_domain.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* __onexitbegin_app_domain;

	/// <summary>
	/// The process-wide exit list, kept like the app-domain one above: encoded heads, typed void*
	/// like them, and a capacity counted in entries.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* ExitListBegin;

	/// <summary>
	/// Encoded one-past-last entry of the process list; RunExitList starts here and walks back
	/// toward ExitListBegin.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* ExitListEnd;

	/// <summary>
	/// _initatexit_m stores 32 here, the number of 8-byte entries that fit its 256-byte block.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong ExitListSize;

	/// <summary>
	/// Number of loads that have not yet been undone. StartModuleLoad raises it; OnAppDomainUnload
	/// and UnregisterModuleLoad lower it, and whichever decrement reaches 0 also runs
	/// RunDomainExitCleanup.
	/// </summary>
	[FixedAddressValueType]
	internal static int ModuleUseCount;

	/// <summary>
	/// IsInitialized reports this flag. InitializeLanguageSupport sets it as its very last step,
	/// after every load stage has returned.
	/// </summary>
	[FixedAddressValueType]
	internal static bool InitializedFlag;

	/// <summary>
	/// Set by InitializeDefaultDomain and cleared by RunExitCleanup. IsRuntimeShuttingDown treats
	/// the default domain as shutting down while this is false.
	/// </summary>
	[FixedAddressValueType]
	internal static bool NativeStartupActive;

	/// <summary>
	/// Set near the end of InitializeLanguageSupport and cleared by RunExitCleanup.
	/// IsRuntimeShuttingDown reads it for domains other than the default one.
	/// </summary>
	[FixedAddressValueType]
	internal static bool IsDomainStarted;

	/// <summary>
	/// Set when InitializeDefaultDomain moves the start-up state out of __scrt_uninitialized.
	/// RunExitCleanup calls _cexit only while this is true, then clears it together with the state.
	/// </summary>
	[FixedAddressValueType]
	internal static bool IsCrtStarted;

	/// <summary>
	/// Start-up state: InitializeDefaultDomain moves it from __scrt_uninitialized to
	/// __scrt_initialized, and RunExitCleanup moves it back after _cexit. Its value decides whether
	/// a later InitializeDefaultDomain sets IsCrtStarted again.
	/// </summary>
	[FixedAddressValueType]
	internal static __scrt_native_startup_state __scrt_current_native_startup_state;

	/// <summary>
	/// __scrt_is_safe_for_managed_code compares this value with 1; nothing else in this class reads
	/// or writes it.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __scrt_native_dllmain_reason;

	/// <summary>
	/// Reverses EncodePointer. RunExitList passes both list heads and every stored entry through it
	/// before any of them is used as an address or called.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer", ExactSpelling = false, CharSet = CharSet.Unicode, SetLastError = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	public static extern unsafe void* DecodePointer(void* _Ptr);

	/// <summary>
	/// The two _initatexit methods store their block's address through this. Both heads start as
	/// the same encoded value, and begin equal to end is what marks a list as empty.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer", ExactSpelling = false, CharSet = CharSet.Unicode, SetLastError = false, PreserveSig = true, CallingConvention = CallingConvention.StdCall, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	public static extern unsafe void* EncodePointer(void* _Ptr);

	/// <summary>
	/// These entry points resolve in the module's native part (libmodule_native.so), under the
	/// method's own name.
	/// </summary>
	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _invalid_parameter_noinfo_noreturn();

	/// <summary>
	/// RunResponseServer calls this on every pass of its loop. The bool result comes back as a
	/// single byte because of the U1 marshalling, and that caller does not look at it.
	/// </summary>
	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ServeResponse(response_server_t* server, stream_abc* stream, response_abc* response);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern stream_abc* CreateStreamWithEom(socket_abc* socket, ascii_eom_e eom);

	/// <summary>
	/// Returns a native stream for a native socket; the pointer passes through managed code
	/// untouched, with no wrapper around it.
	/// </summary>
	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern stream_abc* CreateStream(socket_abc* socket);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern command_abc* GetCommandFromStream(stream_abc* stream);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern stream_abc* GetStreamFromSocket(socket_abc* socket);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern stream_abc* OpenStreamWithEom(socket_abc* socket, ascii_eom_e eom);

	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int __CxxQueryExceptionSize();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	internal unsafe static extern void _CxxThrowException(void* exceptionObject, _s__ThrowInfo* throwInfo);

	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __CxxDetectRethrow(void* exceptionPointers);

	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* storage, int rethrow);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __CxxExceptionFilter(void* exceptionPointers, void* type, int adjectives, void* buildObject);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int _purecall();

	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __ExceptionPtrDestroy(void* exceptionPtr);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* block, ulong size);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* block);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __std_exception_copy(__std_exception_data* source, __std_exception_data* destination);

	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void ReportNativeErrorA(sbyte* message);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	internal unsafe static extern void ReportNativeErrorB(sbyte* message);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	internal static extern void ReportNativeErrorC();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	internal unsafe static extern void __ExceptionPtrCopy(void* destination, void* source);

	/// <summary>
	/// Native allocation behind AllocateBlock and the Create*Import methods. Each Create*Import
	/// method tests the result for null and returns null instead of constructing into it.
	/// </summary>
	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* @new(ulong size);

	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* exceptionPointers, void* storage);

	/// <summary>
	/// Copies a byte count between ranges that may overlap. CopyChars, CopyWideChars and wmemmove
	/// turn their element counts into byte counts before calling it, doubling them for wide
	/// characters.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* memmove(void* destination, void* source, ulong count);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void ZeroMemoryBlock(void* block, ulong size);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __std_exception_destroy(__std_exception_data* data);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern command_abc* ProcessEngineCommand(engine_t* engine, response_abc* response, [MarshalAs(UnmanagedType.U1)] bool flag1, [MarshalAs(UnmanagedType.U1)] bool flag2, [MarshalAs(UnmanagedType.U1)] bool flag3, [MarshalAs(UnmanagedType.U1)] bool flag4, [MarshalAs(UnmanagedType.U1)] bool flag5, [MarshalAs(UnmanagedType.U1)] bool flag6, [MarshalAs(UnmanagedType.U1)] bool flag7);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern response_abc* GetResponseFromStream(stream_abc* stream);

	/// <summary>
	/// RunCommandServer calls this on each pass with the same server, stream, command and response
	/// pointers.
	/// </summary>
	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void HandleCommand(command_server_t* server, stream_abc* stream, command_abc* command, response_abc* response);

	/// <summary>
	/// Each RegisterOperativeNNN entry takes an operative_factory_t pointer. The
	/// RegisterOperativeGroup methods further down call them in fixed batches, all with the factory
	/// they were given.
	/// </summary>
	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative001(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative002(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative003(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative004(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative005(operative_factory_t* factory);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void EngineSetCallback(engine_t* engine, CallbackHolder* callback);

	/// <summary>
	/// Builds a native engine from its arguments, an operative factory and a shared-memory
	/// interface. DeleteEngine later passes the returned pointer to DestroyEngine and can free its
	/// 632-byte block.
	/// </summary>
	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern engine_t* CreateEngine(engine_args_t* args, operative_factory_t* factory, shared_memory_if* sharedMemory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative008(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative009(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative010(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative011(operative_factory_t* factory);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative012(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative013(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative014(operative_factory_t* factory);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void EngineSetCallbackB(engine_t* engine, CallbackHolder* callback);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern control_lib.schedule.schedule_engine_t* GetScheduleEngine(engine_t* engine);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative017(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative018(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative019(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative020(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative021(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative022(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative023(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative024(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative025(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative026(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative027(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative028(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative029(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative030(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative031(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative032(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative033(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative034(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative035(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative036(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative037(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative038(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative039(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative040(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative041(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative042(operative_factory_t* factory);

	/// <summary>
	/// Returns an operative_factory_t pointer, the type every RegisterOperative entry and
	/// RegisterOperativeGroup method takes.
	/// </summary>
	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern operative_factory_t* CreateOperativeFactory();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void EngineSetCallbackC(engine_t* engine, CallbackHolder* callback);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative045(operative_factory_t* factory);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void EngineSetCallbackD(engine_t* engine, CallbackHolder* callback);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative047(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative048(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative049(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative050(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative051(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative052(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative053(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative054(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative055(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative056(operative_factory_t* factory);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void EngineStart(engine_t* engine);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void EngineSetCallbackE(engine_t* engine, CallbackHolder* callback);

	/// <summary>
	/// DeleteEngine calls this first; the engine's own memory is freed afterward only if
	/// DeleteEngine's flags ask for it.
	/// </summary>
	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyEngine(engine_t* engine);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void EngineCallA(engine_t* engine);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void EngineCallB(engine_t* engine);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void SetRedundancyState(engine_t* engine, redundancy_state_e state);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative063(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative064(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative065(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative066(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative067(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative068(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative069(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative070(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative071(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative072(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative073(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative074(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative075(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative076(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative077(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative078(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative079(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative080(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative081(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative082(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative083(operative_factory_t* factory);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void EngineSetCallbackF(engine_t* engine, CallbackHolder* callback);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative085(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative086(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative087(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative088(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative089(operative_factory_t* factory);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern command_handler_login_t* CreateLoginHandler(engine_t* engine);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative091(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative092(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative093(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative094(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative095(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative096(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative097(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative098(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative099(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative100(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative101(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative102(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative103(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative104(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative105(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative106(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative107(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative108(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative109(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative110(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative111(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative112(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative113(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative114(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative115(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative116(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative117(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative118(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative119(operative_factory_t* factory);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void EngineSetCallbackG(engine_t* engine, CallbackHolder* callback);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative121(operative_factory_t* factory);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void EngineSetCallbackH(engine_t* engine, CallbackHolder* callback);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative123(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative124(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative125(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative126(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative127(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative128(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative129(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative130(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative131(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative132(operative_factory_t* factory);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative133(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative134(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative135(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative136(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative137(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative138(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative139(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative140(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative141(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative142(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative143(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative144(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative145(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative146(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative147(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative148(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative149(operative_factory_t* factory);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative150(operative_factory_t* factory);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void EngineSetCallbackI(engine_t* engine, CallbackHolder* callback);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative152(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative153(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative154(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative155(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative156(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative157(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative158(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative159(operative_factory_t* factory);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative160(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative161(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative162(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative163(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative164(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative165(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative166(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative167(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative168(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative169(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative170(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative171(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative172(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative173(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative174(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative175(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative176(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative177(operative_factory_t* factory);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void EngineCallC(engine_t* engine);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative179(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative180(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative181(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative182(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative183(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative184(operative_factory_t* factory);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void EngineSetCallbackJ(engine_t* engine, CallbackHolder* callback);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative186(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative187(operative_factory_t* factory);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void EngineSetNamedCallback(engine_t* engine, sbyte* name, int length, CallbackHolder* callback);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative189(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative190(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative191(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative192(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative193(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative194(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative195(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative196(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative197(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative198(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative199(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative200(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative201(operative_factory_t* factory);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative202(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative203(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative204(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative205(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative206(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative207(operative_factory_t* factory);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uci_handler_login_t* CreateUciLoginHandler(engine_t* engine);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative209(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative210(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative211(operative_factory_t* factory);

	[DllImport("module_native")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RegisterOperative212(operative_factory_t* factory);

	[DllImport("module_native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RegisterOperative213(operative_factory_t* factory);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ResetInitState();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal static extern int GetInitState();

	/// <summary>
	/// EnterSection and CaptureSection reinterpret their own wrapper structures as
	/// _RTL_CRITICAL_SECTION and pass them here.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	internal unsafe static extern void EnterCriticalSection(_RTL_CRITICAL_SECTION* section);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int WideCharToMultiByte(uint codePage, uint flags, char* wideText, int wideLength, sbyte* multiByteText, int multiByteLength, sbyte* defaultChar, int* usedDefaultChar);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int MultiByteToWideChar(uint codePage, uint flags, sbyte* multiByteText, int multiByteLength, char* wideText, int wideLength);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();

	/// <summary>
	/// RunExitCleanup calls this only while IsCrtStarted is set, after the process exit list has
	/// run, and then returns the start-up state to __scrt_uninitialized.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _cexit();

	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void Sleep(uint milliseconds);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void abort();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal static extern void __security_init_cookie();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers);

	[DllImport("module_native", CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.Cdecl, SetLastError = true, PreserveSig = true, BestFitMapping = true, ThrowOnUnmappableChar = false)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void terminate();

	/// <summary>
	/// Hands the exception_ptr storage to the native destroy entry. The storage itself stays where
	/// it is and is not cleared here.
	/// </summary>
	internal unsafe static void DestroyExceptionPtr(exception_ptr* self)
	{
		__ExceptionPtrDestroy(self);
	}

	/// <summary>
	/// Copies other into self through the native copy entry and returns self, so the call works
	/// like an assignment and can be chained.
	/// </summary>
	[SpecialName]
	internal unsafe static exception_ptr* CopyExceptionPtr(exception_ptr* self, exception_ptr* other)
	{
		__ExceptionPtrCopy(self, other);
		return self;
	}

	/// <summary>
	/// Placement form: nothing is allocated and size is ignored. The caller's address comes back so
	/// an object can be built in storage the caller already owns.
	/// </summary>
	internal unsafe static void* @new(ulong size, void* where)
	{
		return where;
	}

	/// <summary>
	/// Copies count bytes from first2 to first1 and returns first1. A count of 0 skips the native
	/// call; TidyStorage with newSize 0, for example, copies nothing.
	/// </summary>
	internal unsafe static sbyte* CopyChars(sbyte* first1, sbyte* first2, ulong count)
	{
		return (count != 0L) ? (sbyte*)memmove(first1, first2, count) : first1;
	}

	internal unsafe static void AssignChar(sbyte* left, sbyte* right)
	{
		*left = *right;
	}

	/// <summary>
	/// Writes 0 into the first 8 bytes of self and ignores other, so a copied container starts with
	/// no link to the source's iterator bookkeeping.
	/// </summary>
	[SpecialName]
	internal unsafe static _Container_base12* ResetContainerBase(_Container_base12* self, _Container_base12* other)
	{
		*(long*)self = 0L;
		return self;
	}

	/// <summary>
	/// With a parent, the iterator copies the parent's first 8 bytes. With a null parent, the
	/// iterator keeps whatever those bytes already held.
	/// </summary>
	internal unsafe static void AdoptParent(_Iterator_base12* self, _Container_base12* parent)
	{
		if (parent != null)
		{
			*(long*)self = *(long*)parent;
		}
	}

	/// <summary>
	/// Stateless allocators hold no data, so copying one just returns self. The other
	/// CopyAllocator, AssignAllocator and ConvertAllocator overloads below follow the same rule.
	/// </summary>
	[SpecialName]
	internal unsafe static StatelessAllocator* CopyAllocator(StatelessAllocator* self, StatelessAllocator* other)
	{
		return self;
	}

	/// <summary>
	/// These socket and response members have empty bodies, so a call through any of them returns
	/// with no effect.
	/// </summary>
	internal unsafe static void SocketReleaseStub(socket_abc* self)
	{
	}

	internal unsafe static void SocketOptionStub(socket_abc* self, sockopt_e option)
	{
	}

	/// <summary>
	/// Every socket gets the same empty description, whatever its state.
	/// </summary>
	internal unsafe static string GetSocketDescription(BaseSocket* self)
	{
		return "";
	}

	[SpecialName]
	internal unsafe static StatelessAllocatorAlt* CopyAllocator(StatelessAllocatorAlt* self, StatelessAllocatorAlt* other)
	{
		return self;
	}

	internal unsafe static void ResponseStubA(response_abc* self)
	{
	}

	internal unsafe static void ResponseStubB(response_abc* self)
	{
	}

	internal unsafe static void ResponseStubC(response_abc* self)
	{
	}

	internal unsafe static void ResponseStubD(response_abc* self)
	{
	}

	internal unsafe static void ResponseOptionStub(response_abc* self, sockopt_e option)
	{
	}

	/// <summary>
	/// Loops with no exit condition. Each pass calls ServeResponse with the same server, stream and
	/// response and ignores the result, so the method ends only if a call throws.
	/// </summary>
	internal unsafe static void RunResponseServer(response_server_t* self, stream_abc* stream, response_abc* concrete)
	{
		while (true)
		{
			ServeResponse(self, stream, concrete);
		}
	}

	/// <summary>
	/// Frees the GCHandle held in the slot and writes 0 back, so the old value no longer sits in
	/// native memory. The slot must hold a live handle when this is called; every Free*Handle
	/// method in this class has the same shape and the same precondition.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeClientHandle(ClientHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Free();
		*(long*)self = 0L;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeCommErrorHandle(CommErrorHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Free();
		*(long*)self = 0L;
	}

	/// <summary>
	/// Empty destructors. String memory is given back by TidyStorage and the ReleaseStorage
	/// methods, not by these.
	/// </summary>
	internal unsafe static void DestroyStringStub(StringStorage* self)
	{
	}

	internal unsafe static void DestroyExceptionStub(ExceptionString* self)
	{
	}

	internal unsafe static void DestroyStringValueStub(NarrowStringValue* self)
	{
	}

	internal unsafe static void DestroyBufferStub(NarrowStringValue._Bxty* self)
	{
	}

	/// <summary>
	/// Returns other: because the allocator is stateless, a copy may simply use the source's
	/// allocator as it stands.
	/// </summary>
	internal unsafe static StringCharAllocator* SelectAllocator(StringCharAllocator* self, StringCharAllocator* other, _Nil tag)
	{
		return other;
	}

	/// <summary>
	/// The allocator sits at offset 0 of the string storage and has no fields, so the storage
	/// address doubles as the allocator address. The Get*Allocator, Get*Value, Get*Buffer and
	/// Get*Container casts below all rely on that zero offset.
	/// </summary>
	internal unsafe static StringCharAllocator* GetStringAllocator(StringStorage* self)
	{
		return (StringCharAllocator*)self;
	}

	internal unsafe static StringCharAllocator* GetStringAllocatorAlt(StringStorage* self)
	{
		return (StringCharAllocator*)self;
	}

	internal unsafe static WideStringValue* GetStreamContainer(WideString* self)
	{
		return (WideStringValue*)self;
	}

	internal unsafe static StringCharAllocator* GetExceptionAllocator(ExceptionString* self)
	{
		return (StringCharAllocator*)self;
	}

	internal unsafe static StringCharAllocator* GetExceptionAllocatorAlt(ExceptionString* self)
	{
		return (StringCharAllocator*)self;
	}

	internal unsafe static CharAllocator* CopyAllocator(CharAllocator* self, CharAllocator* allocator)
	{
		return self;
	}

	/// <summary>
	/// Frees count bytes. Callers pass capacity + 1 so the terminator byte is included, for example
	/// 21 for a capacity of 20.
	/// </summary>
	internal unsafe static void DeallocateChars(StringCharAllocator* self, sbyte* ptr, ulong count)
	{
		DeallocateBlock(ptr, count, 1uL);
	}

	internal unsafe static NarrowStringValue._Bxty* GetStringBuffer(StringStorage* self)
	{
		return (NarrowStringValue._Bxty*)self;
	}

	internal unsafe static NarrowStringValue* GetStringValue(StringStorage* self)
	{
		return (NarrowStringValue*)self;
	}

	internal unsafe static NarrowStringValue* GetStringValueAlt(StringStorage* self)
	{
		return (NarrowStringValue*)self;
	}

	internal unsafe static WideStringValue* GetStringStreamContainer(StringStreamString* self)
	{
		return (WideStringValue*)self;
	}

	internal unsafe static NarrowStringValue* GetExceptionValue(ExceptionString* self)
	{
		return (NarrowStringValue*)self;
	}

	internal unsafe static NarrowStringValue* GetExceptionValueAlt(ExceptionString* self)
	{
		return (NarrowStringValue*)self;
	}

	/// <summary>
	/// ulong.MaxValue - 1 characters: one position below the allocator limit, which leaves room for
	/// the terminating 0.
	/// </summary>
	internal unsafe static ulong GetMaxSize(NarrowString* self)
	{
		return 18446744073709551614uL;
	}

	[SpecialName]
	internal unsafe static WideCharAllocator* CopyAllocator(WideCharAllocator* self, WideCharAllocator* other)
	{
		return self;
	}

	internal unsafe static void DeallocateChars(CharAllocator* self, sbyte* ptr, ulong count)
	{
		DeallocateBlock(ptr, count, 1uL);
	}

	[SpecialName]
	internal unsafe static CharAllocator* AssignAllocator(CharAllocator* self, CharAllocator* other)
	{
		return self;
	}

	/// <summary>
	/// Narrow characters are 1 byte, so the whole ulong range is the limit.
	/// </summary>
	internal unsafe static ulong GetMaxSize(StringCharAllocator* self, _Nil tag)
	{
		return ulong.MaxValue;
	}

	internal unsafe static void* AllocateBlock(ulong count, ulong size, bool tryAlignedAllocation)
	{
		// A count of 0 allocates nothing. A byte count past ulong.MaxValue is refused with an
		// OverflowException instead of wrapping around to a small block. The bound is checked by
		// division: Mono's arm64 JIT lets some checked ulong products wrap.
		if (count == 0L)
		{
			return null;
		}
		// ulong.MaxValue / size is the largest count whose product still fits. A size of 0 would
		// divide by zero; all callers here pass sizes of 1 or more.
		if (count > ulong.MaxValue / size)
		{
			throw new OverflowException();
		}
		return @new(count * size);
	}

	/// <summary>
	/// For example, a list node is freed with count 1 and size 48, so delete gets 48 bytes, the
	/// same number AllocateListNodes requested for it.
	/// </summary>
	internal unsafe static void DeallocateBlock(void* ptr, ulong count, ulong size)
	{
		// The size given to delete is the size given to new: count elements of size bytes.
		delete(ptr, count * size);
	}

	/// <summary>
	/// When called from AssignStorage and TidyString, count already includes the terminator (size +
	/// 1 or newSize + 1).
	/// </summary>
	internal unsafe static sbyte* AllocateChars(StringCharAllocator* self, ulong count)
	{
		return (sbyte*)AllocateBlock(count, 1uL, true);
	}

	internal unsafe static ulong GetMaxSize(CharAllocator* allocator)
	{
		return ulong.MaxValue;
	}

	internal unsafe static sbyte* AllocateChars(CharAllocator* self, ulong count)
	{
		return (sbyte*)AllocateBlock(count, 1uL, true);
	}

	internal unsafe static ulong GetMaxSizeAlt(CharAllocator* self)
	{
		return ulong.MaxValue;
	}

	internal unsafe static StringCharAllocator* PassAllocator(StringCharAllocator* arg)
	{
		return arg;
	}

	internal unsafe static StringCharAllocator* ConvertAllocator(StringCharAllocator* self, CharAllocator* other)
	{
		return self;
	}

	internal unsafe static char* PassCharPointer(char* ptr)
	{
		return ptr;
	}

	internal unsafe static sbyte** PassBytePointerPointer(sbyte** value)
	{
		return value;
	}

	/// <summary>
	/// A raw pointer owns nothing, so the DestroyPointer overloads have nothing to release.
	/// </summary>
	internal unsafe static void DestroyPointer(StringCharAllocator* self, sbyte** ptr)
	{
	}

	internal unsafe static sbyte* PassBytePointer(sbyte* ptr)
	{
		return ptr;
	}

	/// <summary>
	/// Copies the 8-byte pointer value from source into the slot at ptr and skips a null slot. The
	/// other ConstructPointer and ConstructPointerAlt overloads do the same for their element
	/// types.
	/// </summary>
	internal unsafe static void ConstructPointer(StringCharAllocator* self, sbyte** ptr, sbyte** source)
	{
		if (ptr != null)
		{
			*(long*)ptr = *(long*)source;
		}
	}

	internal unsafe static StringCharAllocator* SelectAllocator(StringCharAllocator* self)
	{
		return self;
	}

	internal unsafe static CharAllocator* SelectAllocator(CharAllocator* self)
	{
		return self;
	}

	internal unsafe static NarrowStringValue._Bxty* PassBuffer(NarrowStringValue._Bxty* self)
	{
		return self;
	}

	internal unsafe static StringCharAllocator* PassAllocatorAlt(StringCharAllocator* arg)
	{
		return arg;
	}

	internal unsafe static CharAllocator* PassAllocator(CharAllocator* arg)
	{
		return arg;
	}

	internal unsafe static void DestroyPointer(CharAllocator* allocator, sbyte** ptr)
	{
	}

	internal unsafe static sbyte** PassBytePointerPointerAlt(sbyte** arg)
	{
		return arg;
	}

	internal unsafe static void ConstructPointer(CharAllocator* allocator, sbyte** ptr, sbyte** source)
	{
		if (ptr != null)
		{
			*(long*)ptr = *(long*)source;
		}
	}

	internal unsafe static StringCharAllocator* CopyAllocatorPair(StringCharAllocator* self, StringCharAllocator* other)
	{
		return self;
	}

	internal unsafe static void DestroyPointerAlt(CharAllocator* self, sbyte** ptr)
	{
	}

	internal unsafe static void ConstructPointerAlt(CharAllocator* self, sbyte** ptr, sbyte** source)
	{
		if (ptr != null)
		{
			*(long*)ptr = *(long*)source;
		}
	}

	/// <summary>
	/// Like RunResponseServer, this loops with no exit and passes the same four pointers to
	/// HandleCommand on every pass; it returns only if a call throws.
	/// </summary>
	internal unsafe static void RunCommandServer(command_server_t* self, stream_abc* stream, command_abc* concrete, response_abc* response)
	{
		while (true)
		{
			HandleCommand(self, stream, concrete, response);
		}
	}

	/// <summary>
	/// Frees the handle for the ReaderWriterLock slot and zeroes it. The lock object itself is
	/// untouched and stays alive while other handles still target it.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeLockHandle(ReaderWriterLockHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Free();
		*(long*)self = 0L;
	}

	/// <summary>
	/// Copying allocates a second GCHandle to the same ReaderWriterLock instead of sharing the
	/// handle, so each slot can later be freed on its own without breaking the other. The remaining
	/// Copy*Handle methods follow this pattern.
	/// </summary>
	[SpecialName]
	internal unsafe static ReaderWriterLockHandle* CopyLockHandle(ReaderWriterLockHandle* self, ReaderWriterLockHandle* other)
	{
		IntPtr ptr = new IntPtr(*(long*)other);
		GCHandle handle = (GCHandle)ptr;
		IntPtr copy = (IntPtr)GCHandle.Alloc(handle.Target);
		*(long*)self = copy.ToInt64();
		return self;
	}

	/// <summary>
	/// Frees one handle to the stream. Other slots made by CopyNetworkStreamHandle still target the
	/// same NetworkStream afterward.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeNetworkStreamHandle(NetworkStreamHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Free();
		*(long*)self = 0L;
	}

	[SpecialName]
	internal unsafe static NetworkStreamHandle* CopyNetworkStreamHandle(NetworkStreamHandle* self, NetworkStreamHandle* other)
	{
		IntPtr ptr = new IntPtr(*(long*)other);
		GCHandle handle = (GCHandle)ptr;
		IntPtr copy = (IntPtr)GCHandle.Alloc(handle.Target);
		*(long*)self = copy.ToInt64();
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeTcpClientHandle(TcpClientHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Free();
		*(long*)self = 0L;
	}

	[SpecialName]
	internal unsafe static TcpClientHandle* CopyTcpClientHandle(TcpClientHandle* self, TcpClientHandle* other)
	{
		IntPtr ptr = new IntPtr(*(long*)other);
		GCHandle handle = (GCHandle)ptr;
		IntPtr copy = (IntPtr)GCHandle.Alloc(handle.Target);
		*(long*)self = copy.ToInt64();
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeCallbackInfoHandle(CallbackInfoHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Free();
		*(long*)self = 0L;
	}

	[SpecialName]
	internal unsafe static CallbackInfoHandle* CopyCallbackInfoHandle(CallbackInfoHandle* self, CallbackInfoHandle* other)
	{
		IntPtr ptr = new IntPtr(*(long*)other);
		GCHandle handle = (GCHandle)ptr;
		IntPtr copy = (IntPtr)GCHandle.Alloc(handle.Target);
		*(long*)self = copy.ToInt64();
		return self;
	}

	/// <summary>
	/// The copy and the source end up targeting the same ICommError object through two independent
	/// handles.
	/// </summary>
	[SpecialName]
	internal unsafe static CommErrorHandle* CopyCommErrorHandle(CommErrorHandle* self, CommErrorHandle* other)
	{
		IntPtr ptr = new IntPtr(*(long*)other);
		GCHandle handle = (GCHandle)ptr;
		IntPtr copy = (IntPtr)GCHandle.Alloc(handle.Target);
		*(long*)self = copy.ToInt64();
		return self;
	}

	/// <summary>
	/// count is in UTF-16 units of 2 bytes, so 5 units move 10 bytes. Unlike CopyWideChars, this
	/// calls memmove even when count is 0.
	/// </summary>
	internal unsafe static char* wmemmove(char* destination, char* source, ulong count)
	{
		return (char*)memmove(destination, source, count * 2);
	}

	internal unsafe static void delete(void* block, void* where)
	{
	}

	/// <summary>
	/// Returns first1 unchanged when count is 0; otherwise it moves count * 2 bytes, for example 6
	/// bytes for 3 characters.
	/// </summary>
	internal unsafe static char* CopyWideChars(char* first1, char* first2, ulong count)
	{
		return (count != 0L) ? (char*)memmove(first1, first2, count * 2) : first1;
	}

	internal unsafe static void AssignWideChar(char* left, char* right)
	{
		*(short*)left = *(short*)right;
	}

	/// <summary>
	/// This container base keeps no iterator bookkeeping, so these members do nothing and
	/// GetContainerStub reports no owning container.
	/// </summary>
	internal unsafe static void OrphanAllStub(_Container_base0* self)
	{
	}

	internal unsafe static void AdoptStub(_Iterator_base0* self, void* parent)
	{
	}

	internal unsafe static _Container_base0* GetContainerStub(_Iterator_base0* self)
	{
		return null;
	}

	/// <summary>
	/// Reinterprets the wrapper as the native critical section, so the wrapper must begin with that
	/// structure.
	/// </summary>
	internal unsafe static void EnterSection(critical_section_t* self)
	{
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)self);
	}

	/// <summary>
	/// Copies the section pointer held by capture into self, then enters that section. The new
	/// object therefore holds the lock from construction on, and each capture enters the section
	/// once more.
	/// </summary>
	[SpecialName]
	internal unsafe static critical_section_capture_t* CaptureSection(critical_section_capture_t* self, critical_section_capture_t* capture)
	{
		long section = *(long*)capture;
		*(long*)self = section;
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)section);
		return self;
	}

	/// <summary>
	/// Registers 51 operatives on one factory, one native call each, in this fixed order. The other
	/// group methods below do the same for their own sets.
	/// </summary>
	internal unsafe static void RegisterOperativeGroupA(operative_factory_t* factory)
	{
		RegisterOperative132(factory);
		RegisterOperative108(factory);
		RegisterOperative205(factory);
		RegisterOperative011(factory);
		RegisterOperative210(factory);
		RegisterOperative048(factory);
		RegisterOperative177(factory);
		RegisterOperative187(factory);
		RegisterOperative054(factory);
		RegisterOperative170(factory);
		RegisterOperative192(factory);
		RegisterOperative213(factory);
		RegisterOperative201(factory);
		RegisterOperative025(factory);
		RegisterOperative164(factory);
		RegisterOperative162(factory);
		RegisterOperative165(factory);
		RegisterOperative111(factory);
		RegisterOperative087(factory);
		RegisterOperative028(factory);
		RegisterOperative138(factory);
		RegisterOperative196(factory);
		RegisterOperative022(factory);
		RegisterOperative193(factory);
		RegisterOperative168(factory);
		RegisterOperative083(factory);
		RegisterOperative002(factory);
		RegisterOperative049(factory);
		RegisterOperative037(factory);
		RegisterOperative036(factory);
		RegisterOperative182(factory);
		RegisterOperative172(factory);
		RegisterOperative134(factory);
		RegisterOperative130(factory);
		RegisterOperative069(factory);
		RegisterOperative086(factory);
		RegisterOperative174(factory);
		RegisterOperative163(factory);
		RegisterOperative116(factory);
		RegisterOperative014(factory);
		RegisterOperative123(factory);
		RegisterOperative019(factory);
		RegisterOperative127(factory);
		RegisterOperative166(factory);
		RegisterOperative067(factory);
		RegisterOperative206(factory);
		RegisterOperative112(factory);
		RegisterOperative024(factory);
		RegisterOperative152(factory);
		RegisterOperative088(factory);
		RegisterOperative203(factory);
	}

	internal unsafe static void RegisterOperativeGroupB(operative_factory_t* factory)
	{
		RegisterOperative186(factory);
	}

	/// <summary>
	/// The largest batch: 88 registrations on the same factory.
	/// </summary>
	internal unsafe static void RegisterOperativeGroupC(operative_factory_t* factory)
	{
		RegisterOperative018(factory);
		RegisterOperative117(factory);
		RegisterOperative143(factory);
		RegisterOperative198(factory);
		RegisterOperative142(factory);
		RegisterOperative101(factory);
		RegisterOperative137(factory);
		RegisterOperative211(factory);
		RegisterOperative200(factory);
		RegisterOperative154(factory);
		RegisterOperative161(factory);
		RegisterOperative020(factory);
		RegisterOperative041(factory);
		RegisterOperative073(factory);
		RegisterOperative050(factory);
		RegisterOperative129(factory);
		RegisterOperative065(factory);
		RegisterOperative098(factory);
		RegisterOperative042(factory);
		RegisterOperative071(factory);
		RegisterOperative029(factory);
		RegisterOperative053(factory);
		RegisterOperative115(factory);
		RegisterOperative128(factory);
		RegisterOperative109(factory);
		RegisterOperative032(factory);
		RegisterOperative081(factory);
		RegisterOperative009(factory);
		RegisterOperative209(factory);
		RegisterOperative167(factory);
		RegisterOperative063(factory);
		RegisterOperative004(factory);
		RegisterOperative031(factory);
		RegisterOperative010(factory);
		RegisterOperative045(factory);
		RegisterOperative102(factory);
		RegisterOperative113(factory);
		RegisterOperative195(factory);
		RegisterOperative075(factory);
		RegisterOperative131(factory);
		RegisterOperative197(factory);
		RegisterOperative146(factory);
		RegisterOperative189(factory);
		RegisterOperative147(factory);
		RegisterOperative008(factory);
		RegisterOperative169(factory);
		RegisterOperative079(factory);
		RegisterOperative021(factory);
		RegisterOperative085(factory);
		RegisterOperative204(factory);
		RegisterOperative140(factory);
		RegisterOperative023(factory);
		RegisterOperative148(factory);
		RegisterOperative171(factory);
		RegisterOperative179(factory);
		RegisterOperative093(factory);
		RegisterOperative035(factory);
		RegisterOperative082(factory);
		RegisterOperative076(factory);
		RegisterOperative080(factory);
		RegisterOperative056(factory);
		RegisterOperative064(factory);
		RegisterOperative066(factory);
		RegisterOperative135(factory);
		RegisterOperative184(factory);
		RegisterOperative157(factory);
		RegisterOperative089(factory);
		RegisterOperative074(factory);
		RegisterOperative159(factory);
		RegisterOperative103(factory);
		RegisterOperative040(factory);
		RegisterOperative181(factory);
		RegisterOperative068(factory);
		RegisterOperative145(factory);
		RegisterOperative106(factory);
		RegisterOperative030(factory);
		RegisterOperative104(factory);
		RegisterOperative194(factory);
		RegisterOperative072(factory);
		RegisterOperative119(factory);
		RegisterOperative005(factory);
		RegisterOperative055(factory);
		RegisterOperative038(factory);
		RegisterOperative153(factory);
		RegisterOperative078(factory);
		RegisterOperative094(factory);
		RegisterOperative100(factory);
		RegisterOperative144(factory);
	}

	/// <summary>
	/// Eleven registrations, in the order listed.
	/// </summary>
	internal unsafe static void RegisterOperativeGroupD(operative_factory_t* factory)
	{
		RegisterOperative070(factory);
		RegisterOperative026(factory);
		RegisterOperative176(factory);
		RegisterOperative001(factory);
		RegisterOperative105(factory);
		RegisterOperative155(factory);
		RegisterOperative125(factory);
		RegisterOperative118(factory);
		RegisterOperative110(factory);
		RegisterOperative124(factory);
		RegisterOperative097(factory);
	}

	/// <summary>
	/// Fourteen registrations, in the order listed.
	/// </summary>
	internal unsafe static void RegisterOperativeGroupE(operative_factory_t* factory)
	{
		RegisterOperative191(factory);
		RegisterOperative207(factory);
		RegisterOperative017(factory);
		RegisterOperative114(factory);
		RegisterOperative027(factory);
		RegisterOperative175(factory);
		RegisterOperative149(factory);
		RegisterOperative136(factory);
		RegisterOperative099(factory);
		RegisterOperative003(factory);
		RegisterOperative156(factory);
		RegisterOperative092(factory);
		RegisterOperative091(factory);
		RegisterOperative121(factory);
	}

	/// <summary>
	/// Empty: calling it leaves the factory as it was. RegisterOperativeGroupI has the same empty
	/// body.
	/// </summary>
	internal unsafe static void RegisterOperativeGroupF(operative_factory_t* factory)
	{
	}

	internal unsafe static void RegisterOperativeGroupG(operative_factory_t* factory)
	{
		RegisterOperative158(factory);
	}

	/// <summary>
	/// RegisterOperative162 is also called by RegisterOperativeGroupA, so a factory passed to both
	/// groups receives that call twice.
	/// </summary>
	internal unsafe static void RegisterOperativeGroupH(operative_factory_t* factory)
	{
		RegisterOperative141(factory);
		RegisterOperative162(factory);
	}

	internal unsafe static void RegisterOperativeGroupI(operative_factory_t* factory)
	{
	}

	internal unsafe static void RegisterOperativeGroupJ(operative_factory_t* factory)
	{
		RegisterOperative139(factory);
		RegisterOperative180(factory);
	}

	internal unsafe static void RegisterOperativeGroupK(operative_factory_t* factory)
	{
		RegisterOperative212(factory);
		RegisterOperative095(factory);
		RegisterOperative190(factory);
	}

	internal unsafe static void RegisterOperativeGroupL(operative_factory_t* factory)
	{
		RegisterOperative096(factory);
		RegisterOperative126(factory);
		RegisterOperative047(factory);
	}

	/// <summary>
	/// Eleven registrations, in the order listed.
	/// </summary>
	internal unsafe static void RegisterOperativeGroupM(operative_factory_t* factory)
	{
		RegisterOperative033(factory);
		RegisterOperative107(factory);
		RegisterOperative013(factory);
		RegisterOperative077(factory);
		RegisterOperative039(factory);
		RegisterOperative183(factory);
		RegisterOperative199(factory);
		RegisterOperative173(factory);
		RegisterOperative034(factory);
		RegisterOperative051(factory);
		RegisterOperative052(factory);
	}

	/// <summary>
	/// Always destroys the engine and returns its pointer. Only when bit 0 of flags is set does it
	/// also delete the 632-byte block; with flags 0 the storage stays allocated, for example when
	/// the engine was built in place.
	/// </summary>
	internal unsafe static void* DeleteEngine(engine_t* self, uint flags)
	{
		DestroyEngine(self);
		if ((flags & 1u) != 0)
		{
			delete(self, 632uL);
		}
		return self;
	}

	/// <summary>
	/// Reads the slot as a GCHandle and casts its target. A null target comes back as null, and a
	/// target of another type throws InvalidCastException. Every Get* method over a handle slot in
	/// this class behaves this way.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static ControlServer GetControlServer(ControlServerHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (ControlServer)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static ControlServer GetControlServerAlt(ControlServerHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (ControlServer)handle.Target;
	}

	/// <summary>
	/// Replaces the target of the handle already in the slot and allocates no new one. The slot
	/// must first have been prepared by AllocControlServerHandle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static ControlServerHandle* AssignControlServer(ControlServerHandle* self, ControlServer value)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Target = value;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeControlServerHandle(ControlServerHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Free();
		*(long*)self = 0L;
	}

	/// <summary>
	/// Allocates a handle with a null target and stores it in the slot, ready for
	/// AssignControlServer. Each Alloc*Handle method does the same for its own type.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static ControlServerHandle* AllocControlServerHandle(ControlServerHandle* self)
	{
		IntPtr ptr = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = ptr.ToInt64();
		return self;
	}

	internal unsafe static void DestroyStorage(StringVector* self)
	{
		ReleaseStorage(self);
	}

	/// <summary>
	/// pointers[2] - pointers[0] counts strings, not bytes, because the pointers are NarrowString*.
	/// A capacity of 4 therefore frees 4 * 32 = 128 bytes. Each string in use is first reset by
	/// DestroyStringRange, which gives back any heap text it holds.
	/// </summary>
	internal unsafe static void ReleaseStorage(StringVector* self)
	{
		// first, last and end are the vector's three pointers. A vector without storage has
		// nothing to release.
		NarrowString** pointers = (NarrowString**)self;
		if (*pointers != null)
		{
			DestroyStringRange((StringVectorAllocator*)self, *pointers, pointers[1]);
			// This frees the full capacity, not just the used part: pointers[2] marks the end of
			// the storage, while pointers[1] marks the end of the strings in use.
			DeallocateStringRange((StringVectorAllocator*)self, *pointers, (ulong)(pointers[2] - *pointers));
			pointers[0] = null;
			pointers[1] = null;
			pointers[2] = null;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorNotEqual(StringListIterator* self, StringListIterator* other)
	{
		return *(long*)self != *(long*)other;
	}

	/// <summary>
	/// The node's string starts 16 bytes in, after the next and prev links.
	/// </summary>
	internal unsafe static NarrowString* GetIteratorValue(StringListIterator* self)
	{
		return (NarrowString*)(*(long*)self + 16L);
	}

	/// <summary>
	/// The iterator starts at the node pointer stored first in the list, which is its head.
	/// </summary>
	internal unsafe static StringListIterator* GetBeginIterator(StringList* self, StringListIterator* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	/// <summary>
	/// Self-assignment is skipped, so the source is never emptied before it is read. Otherwise self
	/// first gives back any heap text and becomes an empty inline string, then takes a copy of
	/// other's text.
	/// </summary>
	internal unsafe static NarrowString* AssignString(NarrowString* self, NarrowString* other)
	{
		if (self != other)
		{
			TidyStorage(self, true, 0uL);
			AssignStorage(self, other);
		}
		return self;
	}

	/// <summary>
	/// For example, a heap string of capacity 40 with newSize 0 frees 41 bytes and ends up empty
	/// and inline. With built false nothing is freed; MoveRange relies on that once the heap
	/// pointer has already been copied to the destination.
	/// </summary>
	internal unsafe static void TidyStorage(NarrowString* self, bool built, ulong newSize)
	{
		// A built string on the heap keeps its first newSize characters inline and gives its heap
		// block back. Either way the string ends up inline, with capacity 15 and length newSize.
		ulong* sizes = (ulong*)((byte*)self + 16);
		// A capacity above 15 means the first 8 bytes hold a heap pointer rather than text.
		if (built && sizes[1] > 15)
		{
			sbyte* ptr = *(sbyte**)self;
			CopyChars((sbyte*)self, ptr, newSize);
			// sizes[1] + 1 gives back the terminator byte as well, matching the size + 1 that
			// AssignStorage and TidyString allocated.
			DeallocateChars((StringCharAllocator*)self, ptr, sizes[1] + 1);
		}
		sizes[1] = 15uL;
		sizes[0] = newSize;
		*((sbyte*)self + newSize) = 0;
	}

	/// <summary>
	/// For example, a 20-character source gets a 21-byte block and capacity 20, while a
	/// 10-character source copies 11 bytes inline and keeps capacity 15. self's old contents are
	/// overwritten without being freed, which is why AssignString tidies self first.
	/// </summary>
	internal unsafe static void AssignStorage(NarrowString* self, NarrowString* other)
	{
		// Copies other's text with its terminating 0. Text longer than 15 characters gets a heap
		// block of its own; shorter text stays inline.
		ulong size = *(ulong*)((byte*)other + 16);
		// The source's own capacity decides whether its text sits inline or behind its pointer.
		sbyte* source = ((*(ulong*)((byte*)other + 24) > 15) ? (*(sbyte**)other) : ((sbyte*)other));
		sbyte* destination = (sbyte*)self;
		ulong capacity = 15uL;
		if (size > 15)
		{
			// size + 1 leaves room for the terminating 0 that the copy below brings along.
			destination = AllocateChars((StringCharAllocator*)self, size + 1);
			*(sbyte**)self = destination;
			capacity = size;
		}
		// Copying size + 1 bytes carries the source's terminator, so no separate terminator write
		// is needed.
		CopyChars(destination, source, size + 1);
		*(ulong*)((byte*)self + 16) = size;
		*(ulong*)((byte*)self + 24) = capacity;
	}

	/// <summary>
	/// Frees the 24-byte tree node whose address the holder keeps in its first 8 bytes. The
	/// holder's stored pointer is left unchanged.
	/// </summary>
	internal unsafe static void DeallocateNode(TreeNodeHolder* self)
	{
		DeallocateBlock((void*)*(long*)self, 1uL, 24uL);
	}

	/// <summary>
	/// The list variant: frees the 48-byte node the holder points to and leaves the holder's
	/// pointer as it was.
	/// </summary>
	internal unsafe static void DeallocateNode(StringListNodeHolder* self)
	{
		DeallocateBlock((void*)*(long*)self, 1uL, 48uL);
	}

	internal unsafe static void DestroyStreamStub(WideString* self)
	{
	}

	internal unsafe static void DestroyStringStreamStub(StringStreamString* self)
	{
	}

	internal unsafe static void DestroyContainerStub(WideStringValue* self)
	{
	}

	/// <summary>
	/// Frees the 24-byte head node, whose address is stored first in the tree.
	/// </summary>
	internal unsafe static void DeallocateNode(Tree* self)
	{
		DeallocateBlock((void*)*(long*)self, 1uL, 24uL);
	}

	internal unsafe static void DestroyStorage(CallbackHolder* self)
	{
		ReleaseStorage(self);
	}

	/// <summary>
	/// No memory is freed: the stored pointer is only set to 0. The CallbackHolderAlt overload
	/// below does the same at the same offset.
	/// </summary>
	internal unsafe static void ReleaseStorage(CallbackHolder* self)
	{
		// The pointer to the held callable sits in the holder's last 8 bytes.
		*(long*)((byte*)self + 56) = 0L;
	}

	internal unsafe static NarrowString** GetPointer(StringVectorStorage* self)
	{
		return (NarrowString**)self;
	}

	internal unsafe static NarrowString** GetPointerAlt(StringVectorStorage* self)
	{
		return (NarrowString**)self;
	}

	internal unsafe static StringVectorAllocator* GetAllocator(StringVectorStorage* self)
	{
		return (StringVectorAllocator*)self;
	}

	internal unsafe static void DestroyStorage(CallbackHolderAlt* self)
	{
		ReleaseStorage(self);
	}

	internal unsafe static void ReleaseStorage(CallbackHolderAlt* self)
	{
		*(long*)((byte*)self + 56) = 0L;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorEqual(StringListIterator* self, StringListIterator* other)
	{
		return *(long*)self == *(long*)other;
	}

	/// <summary>
	/// Only the node address is stored and list is not kept, so two iterators compare equal exactly
	/// when they point at the same node.
	/// </summary>
	internal unsafe static StringListIterator* InitIterator(StringListIterator* self, StringListNode* node, StringListValue* list)
	{
		*(long*)self = (long)node;
		return self;
	}

	internal unsafe static StringListNode** GetNodeLink(StringListNode* node)
	{
		return (StringListNode**)node;
	}

	internal unsafe static StringListNode** GetHead(StringListStorage* self)
	{
		return (StringListNode**)self;
	}

	internal unsafe static StringListValue* GetList(StringListStorage* self)
	{
		return (StringListValue*)self;
	}

	/// <summary>
	/// Frees the 48-byte head node whose address is stored first.
	/// </summary>
	internal unsafe static void Deallocate(StringListStorage* self)
	{
		DeallocateBlock((void*)*(long*)self, 1uL, 48uL);
	}

	internal unsafe static StringListNode** GetNodeLinkAlt(StringListNode* node)
	{
		return (StringListNode**)node;
	}

	internal unsafe static void DestroyStorage(StringList* self)
	{
		ReleaseStorage(self);
	}

	/// <summary>
	/// Each string at node + 16 gives back its heap text before its 48-byte node is freed. After
	/// the walk, the head pointer and the 8 bytes after it are both zeroed, so a second call finds
	/// a null head and does nothing.
	/// </summary>
	internal unsafe static void ReleaseStorage(StringList* self)
	{
		// The head is a sentinel: the nodes after it hold the strings, and the walk ends back at the
		// head or at a null link. The head itself is freed last.
		StringListNode* head = *(StringListNode**)self;
		if (head != null)
		{
			StringListNode* node = *GetNodeLink(head);
			// A circular list ends back at the head; a null link also ends the walk, so a list
			// whose links were never closed into a ring is handled too.
			while (node != null && node != head)
			{
				// next is read before the node is freed, because the link lives inside the node.
				StringListNode* next = *GetNodeLink(node);
				TidyStorage((NarrowString*)((byte*)node + 16), true, 0uL);
				DeallocateNode((StringListStorage*)self, node);
				node = next;
			}
			DeallocateNode((StringListStorage*)self, head);
			*(long*)self = 0L;
			*((long*)self + 1) = 0L;
		}
	}

	internal unsafe static void DestroyContainerBufferStub(WideStringValue._Bxty* self)
	{
	}

	/// <summary>
	/// Difference of the two raw addresses. For 1-byte characters this is the number of characters
	/// between them, for example 5 when self is 5 bytes past other.
	/// </summary>
	internal unsafe static long ConstIteratorDistance(ConstStringIterator* self, ConstStringIterator* other)
	{
		return *(long*)self - *(long*)other;
	}

	internal unsafe static sbyte* GetStringIteratorPointer(StringIterator* self)
	{
		return (sbyte*)*(long*)self;
	}

	internal unsafe static StringIterator* InitStringIterator(StringIterator* self, sbyte* position, _Container_base0* owner)
	{
		*(long*)self = (long)position;
		return self;
	}

	internal unsafe static sbyte* PassValue(StringCharAllocator* self, sbyte* value)
	{
		return value;
	}

	internal unsafe static void ConstructStringStub(StringStorage* self, StringCharAllocator* allocator)
	{
	}

	internal unsafe static sbyte* PassByteValue(sbyte* value)
	{
		return value;
	}

	internal unsafe static TreeNode** GetHead(Tree* self)
	{
		return (TreeNode**)self;
	}

	internal unsafe static void DeallocateNode(Tree* self, TreeNode* node)
	{
		DeallocateBlock(node, 1uL, 24uL);
	}

	internal unsafe static StringVectorAllocator* GetAllocator(StringVectorStorageAlt* self)
	{
		return (StringVectorAllocator*)self;
	}

	internal unsafe static StringVectorValue* GetValue(StringVectorStorage* self)
	{
		return (StringVectorValue*)self;
	}

	internal unsafe static StringVectorValue* GetValueAlt(StringVectorStorage* self)
	{
		return (StringVectorValue*)self;
	}

	internal unsafe static StringVectorAllocator* GetAllocatorAlt(StringVectorStorage* self)
	{
		return (StringVectorAllocator*)self;
	}

	internal unsafe static void DestroyStub(StringVectorStorage* self)
	{
	}

	internal unsafe static void* GetPointer(CallbackHolderAlt* self)
	{
		return self;
	}

	/// <summary>
	/// ulong.MaxValue / 32, rounded down: 2^59 - 1 strings of 32 bytes is the most whose total byte
	/// size still fits in a ulong.
	/// </summary>
	internal unsafe static ulong GetMaxSize(StringVector* self)
	{
		return 576460752303423487uL;
	}

	internal unsafe static StringVectorIterator* GetBegin(StringVector* self, StringVectorIterator* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal unsafe static StringListValue* GetList(StringListStorageAlt* self)
	{
		return (StringListValue*)self;
	}

	internal unsafe static StringListNodeIterator* InitListIterator(StringListNodeIterator* self, StringListNode* node, StringListValue* list)
	{
		*(long*)self = (long)node;
		return self;
	}

	/// <summary>
	/// count is in strings, so 3 strings free 96 bytes.
	/// </summary>
	internal unsafe static void DeallocateStringRange(StringVectorAllocator* self, NarrowString* ptr, ulong count)
	{
		DeallocateBlock(ptr, count, 32uL);
	}

	internal unsafe static StringVectorAllocator* SelectAllocator(StringVectorAllocator* self, StringVectorAllocator* other, _Nil tag)
	{
		return other;
	}

	internal unsafe static StringListNode** GetHeadAlt(StringListStorage* self)
	{
		return (StringListNode**)self;
	}

	internal unsafe static StringListValue* GetListAlt(StringListStorage* self)
	{
		return (StringListValue*)self;
	}

	internal unsafe static void DeallocateNode(StringListStorage* self, StringListNode* node)
	{
		DeallocateBlock(node, 1uL, 48uL);
	}

	internal unsafe static void DeallocateWideChars(WideStringCharAllocator* self, char* ptr, ulong count)
	{
		DeallocateBlock(ptr, count, 2uL);
	}

	internal unsafe static WideStringCharAllocator* SelectAllocator(WideStringCharAllocator* self, WideStringCharAllocator* other, _Nil tag)
	{
		return other;
	}

	internal unsafe static WideStringValue._Bxty* GetStreamBuffer(WideString* self)
	{
		return (WideStringValue._Bxty*)self;
	}

	internal unsafe static WideStringValue* GetStreamContainerAlt(WideString* self)
	{
		return (WideStringValue*)self;
	}

	internal unsafe static WideStringCharAllocator* GetStreamAllocator(WideString* self)
	{
		return (WideStringCharAllocator*)self;
	}

	internal unsafe static WideStringCharAllocator* GetStreamAllocatorAlt(WideString* self)
	{
		return (WideStringCharAllocator*)self;
	}

	internal unsafe static void CompatibleIteratorStub(ConstStringIterator* self, ConstStringIterator* other)
	{
	}

	internal unsafe static sbyte* GetConstStringIteratorPointer(ConstStringIterator* self)
	{
		return (sbyte*)*(long*)self;
	}

	internal unsafe static ConstStringIterator* InitConstStringIterator(ConstStringIterator* self, sbyte* position, _Container_base0* owner)
	{
		*(long*)self = (long)position;
		return self;
	}

	internal unsafe static void DeallocateTreeNodes(TreeAllocator* self, TreeNode* ptr, ulong count)
	{
		DeallocateBlock(ptr, count, 24uL);
	}

	internal unsafe static TreeValue* GetValue(Tree* self)
	{
		return (TreeValue*)self;
	}

	internal unsafe static TreeAllocator* GetAllocator(Tree* self)
	{
		return (TreeAllocator*)self;
	}

	internal unsafe static TreeNode* BuyTreeHead(Tree* self)
	{
		return AllocateTreeNode(self, null, null);
	}

	/// <summary>
	/// BuyTreeHead passes null for both links. The node's third 8-byte word is not written here.
	/// </summary>
	internal unsafe static TreeNode* AllocateTreeNode(Tree* self, TreeNode* first, TreeNode* second)
	{
		// One node from the tree's allocator, with its two links set.
		TreeNode* node = AllocateTreeNodes(GetAllocator(self), 1uL);
		TreeNode** links = GetTreeNodeLink(node);
		links[0] = first;
		links[1] = second;
		return node;
	}

	internal unsafe static TreeNode** GetTreeNodeLink(TreeNode* node)
	{
		return (TreeNode**)node;
	}

	internal unsafe static void DeallocateNode(TreeNodeHolder* self, TreeNode* node)
	{
		DeallocateBlock(node, 1uL, 24uL);
	}

	internal unsafe static StringVectorValue* GetValue(StringVectorStorageAlt* self)
	{
		return (StringVectorValue*)self;
	}

	internal unsafe static StringVectorValue* GetValueAlt(StringVectorStorageAlt* self)
	{
		return (StringVectorValue*)self;
	}

	internal unsafe static StringVectorAllocator* GetAllocatorAlt(StringVectorStorageAlt* self)
	{
		return (StringVectorAllocator*)self;
	}

	internal unsafe static StringVectorIterator* InitVectorIterator(StringVectorIterator* self, NarrowString* position, _Container_base0* owner)
	{
		*(long*)self = (long)position;
		return self;
	}

	internal unsafe static StringListValue* GetListAlt(StringListStorageAlt* self)
	{
		return (StringListValue*)self;
	}

	internal unsafe static void DeallocateListNodes(StringListAllocator* self, StringListNode* ptr, ulong count)
	{
		DeallocateBlock(ptr, count, 48uL);
	}

	internal unsafe static NarrowStringAllocator* CopyAllocator(NarrowStringAllocator* self, NarrowStringAllocator* allocator)
	{
		return self;
	}

	internal unsafe static ulong GetMaxSize(StringVectorAllocator* self, _Nil tag)
	{
		return 576460752303423487uL;
	}

	internal unsafe static NarrowString* AllocateStringRange(StringVectorAllocator* self, ulong count)
	{
		return (NarrowString*)AllocateBlock(count, 32uL, true);
	}

	internal unsafe static StringListAllocator* GetAllocator(StringListStorage* self)
	{
		return (StringListAllocator*)self;
	}

	internal unsafe static StringListNode* BuyListHead(StringListStorage* self)
	{
		return AllocateListNode(self, null, null);
	}

	/// <summary>
	/// BuyListHead passes null for both links. The string area from +16 is not written here.
	/// </summary>
	internal unsafe static StringListNode* AllocateListNode(StringListStorage* self, StringListNode* next, StringListNode* prev)
	{
		// One node from the list's allocator: next at +0, prev at +8.
		StringListNode* node = AllocateListNodes(GetAllocator(self), 1uL);
		StringListNode** links = GetNodeLink(node);
		links[0] = next;
		links[1] = prev;
		return node;
	}

	internal unsafe static void DeallocateStringRange(NarrowStringAllocator* self, NarrowString* ptr, ulong count)
	{
		DeallocateBlock(ptr, count, 32uL);
	}

	internal unsafe static WideStringValue* GetStringStreamContainerAlt(StringStreamString* self)
	{
		return (WideStringValue*)self;
	}

	internal unsafe static WideStringCharAllocator* GetStringStreamAllocator(StringStreamString* self)
	{
		return (WideStringCharAllocator*)self;
	}

	internal unsafe static WideStringCharAllocator* GetStringStreamAllocatorAlt(StringStreamString* self)
	{
		return (WideStringCharAllocator*)self;
	}

	internal unsafe static WideCharAllocator* CopyAllocatorAlt(WideCharAllocator* self, WideCharAllocator* allocator)
	{
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ConstIteratorEqual(ConstStringIterator* self, ConstStringIterator* other)
	{
		return *(long*)self == *(long*)other;
	}

	internal unsafe static ulong GetMaxSize(WideCharAllocatorAlt* self)
	{
		// One less than the wide-character limit of a WideStringCharAllocator, which leaves room
		// for a terminating character.
		return 9223372036854775806uL;
	}

	internal unsafe static void DeallocateWideChars(WideCharAllocator* self, char* ptr, ulong count)
	{
		DeallocateBlock(ptr, count, 2uL);
	}

	internal unsafe static TreeValue* GetValue(TreeAlt* self)
	{
		return (TreeValue*)self;
	}

	internal unsafe static TreeAllocator* GetAllocator(TreeAlt* self)
	{
		return (TreeAllocator*)self;
	}

	internal unsafe static TreeNode** GetTreeNodeLinkAlt(TreeNode* node)
	{
		return (TreeNode**)node;
	}

	internal unsafe static void DeallocateTreeNodes(TreeNodeAllocator* self, TreeNode* ptr, ulong count)
	{
		DeallocateBlock(ptr, count, 24uL);
	}

	internal unsafe static void* GetPointerAlt(CallbackHolderAlt* self)
	{
		return self;
	}

	internal unsafe static StringListAllocator* GetAllocator(StringListStorageAlt* self)
	{
		return (StringListAllocator*)self;
	}

	internal unsafe static void DeallocateListNodes(StringListNodeAllocator* self, StringListNode* ptr, ulong count)
	{
		DeallocateBlock(ptr, count, 48uL);
	}

	internal unsafe static ulong GetMaxSize(NarrowStringAllocator* allocator)
	{
		return 576460752303423487uL;
	}

	internal unsafe static NarrowString* AllocateStringRange(NarrowStringAllocator* self, ulong count)
	{
		return (NarrowString*)AllocateBlock(count, 32uL, true);
	}

	[SpecialName]
	internal unsafe static NarrowStringAllocator* AssignAllocator(NarrowStringAllocator* self, NarrowStringAllocator* other)
	{
		return self;
	}

	/// <summary>
	/// long.MaxValue is ulong.MaxValue / 2 rounded down: the most 2-byte characters whose byte size
	/// still fits.
	/// </summary>
	internal unsafe static ulong GetMaxSize(WideStringCharAllocator* self, _Nil tag)
	{
		return long.MaxValue;
	}

	internal unsafe static char* AllocateWideChars(WideStringCharAllocator* self, ulong count)
	{
		return (char*)AllocateBlock(count, 2uL, true);
	}

	internal unsafe static TreeNode* AllocateTreeNodes(TreeAllocator* self, ulong count)
	{
		return (TreeNode*)AllocateBlock(count, 24uL, true);
	}

	internal unsafe static StringListNode* AllocateListNodes(StringListAllocator* self, ulong count)
	{
		return (StringListNode*)AllocateBlock(count, 48uL, true);
	}

	internal unsafe static ulong GetMaxSizeAlt(NarrowStringAllocator* self)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong GetMaxSize(WideCharAllocator* allocator)
	{
		return long.MaxValue;
	}

	internal unsafe static char* AllocateWideChars(WideCharAllocator* self, ulong count)
	{
		return (char*)AllocateBlock(count, 2uL, true);
	}

	internal unsafe static TreeNode* AllocateTreeNodes(TreeNodeAllocator* self, ulong count)
	{
		return (TreeNode*)AllocateBlock(count, 24uL, true);
	}

	internal unsafe static StringListNode* AllocateListNodes(StringListNodeAllocator* self, ulong count)
	{
		return (StringListNode*)AllocateBlock(count, 48uL, true);
	}

	internal unsafe static ulong GetMaxSizeAlt(WideCharAllocator* self)
	{
		return long.MaxValue;
	}

	internal unsafe static NarrowString* PassStringPointer(NarrowString* ptr)
	{
		return ptr;
	}

	internal unsafe static NarrowString* PassStringValue(NarrowString* value)
	{
		return value;
	}

	internal unsafe static NarrowString* PassStringArgument(NarrowString* arg)
	{
		return arg;
	}

	internal unsafe static StringVectorAllocator* PassAllocator(StringVectorAllocator* arg)
	{
		return arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AllocatorsDiffer(StringCharAllocator* left, StringCharAllocator* right)
	{
		return false;
	}

	/// <summary>
	/// Passes the vector itself as the allocator, since the allocator sits at its offset 0.
	/// </summary>
	internal unsafe static NarrowString* MoveRange(StringVector* self, StringVectorIterator first, StringVectorIterator last, NarrowString* ptr)
	{
		return MoveRange(first, last, ptr, (StringVectorAllocator*)self);
	}

	/// <summary>
	/// For a range of 3 strings, 96 bytes are written starting at dest, and dest + 3 is returned so
	/// the caller can continue from there.
	/// </summary>
	internal unsafe static NarrowString* MoveRange(StringVectorIterator first, StringVectorIterator last, NarrowString* dest, StringVectorAllocator* allocator)
	{
		// Each string's 32 bytes move into dest as they are, so heap text changes owner without a
		// copy. The source is left an empty inline string.
		NarrowString* end = GetVectorIteratorPointer(&last);
		for (NarrowString* source = GetVectorIteratorPointer(&first); source != end; source++)
		{
			*dest = *source;
			// built is false because the heap pointer was just copied into dest; freeing it here
			// would leave dest pointing at released memory.
			TidyStorage(source, false, 0uL);
			dest++;
		}
		return dest;
	}

	internal unsafe static void CompatibleAllocatorStub(StringCharAllocator* left, StringCharAllocator* right)
	{
	}

	internal unsafe static char** PassWideCharPointerPointer(char** value)
	{
		return value;
	}

	internal unsafe static void DestroyPointer(WideStringCharAllocator* self, char** ptr)
	{
	}

	internal unsafe static WideStringCharAllocator* PassAllocator(WideStringCharAllocator* arg)
	{
		return arg;
	}

	internal unsafe static sbyte* PassByteValueAlt(sbyte* value)
	{
		return value;
	}

	internal unsafe static TreeNode** PassTreeNodePointer(TreeNode** value)
	{
		return value;
	}

	internal unsafe static void DestroyPointer(TreeAllocator* self, TreeNode** ptr)
	{
	}

	internal unsafe static StringVectorAllocator* ConvertAllocator(StringVectorAllocator* self, NarrowStringAllocator* other)
	{
		return self;
	}

	internal unsafe static StringListNode** PassListNodePointer(StringListNode** value)
	{
		return value;
	}

	internal unsafe static void DestroyPointer(StringListAllocator* self, StringListNode** ptr)
	{
	}

	internal unsafe static WideStringCharAllocator* ConvertAllocator(WideStringCharAllocator* self, WideCharAllocator* other)
	{
		return self;
	}

	internal unsafe static void ConstructPointer(WideStringCharAllocator* self, char** ptr, char** source)
	{
		if (ptr != null)
		{
			*(long*)ptr = *(long*)source;
		}
	}

	internal unsafe static void ConstructPointer(TreeAllocator* self, TreeNode** ptr, TreeNode** source)
	{
		if (ptr != null)
		{
			*(long*)ptr = *(long*)source;
		}
	}

	internal unsafe static void ConstructPointer(StringListAllocator* self, StringListNode** ptr, StringListNode** source)
	{
		if (ptr != null)
		{
			*(long*)ptr = *(long*)source;
		}
	}

	internal unsafe static TreeAllocator* PassAllocator(TreeAllocator* self)
	{
		return self;
	}

	internal unsafe static StringListNode* GetListIteratorNode(StringListNodeIterator* self)
	{
		return (StringListNode*)*(long*)self;
	}

	internal unsafe static TreeNodeAllocator* PassAllocator(TreeNodeAllocator* self)
	{
		return self;
	}

	/// <summary>
	/// ulong.MaxValue / 48, rounded down: the most 48-byte list nodes whose total size still fits.
	/// </summary>
	internal unsafe static ulong GetMaxSize(StringList* self)
	{
		return 384307168202282325uL;
	}

	internal unsafe static WideStringValue._Bxty* PassContainerBuffer(WideStringValue._Bxty* self)
	{
		return self;
	}

	/// <summary>
	/// Raw address difference between a mutable and a const iterator, counted in bytes, which for
	/// narrow text is also the character count.
	/// </summary>
	internal unsafe static long StringIteratorDistance(StringIterator* self, ConstStringIterator* other)
	{
		return *(long*)self - *(long*)other;
	}

	internal unsafe static ulong GetMaxSize(StringListAllocator* self, _Nil tag)
	{
		return 384307168202282325uL;
	}

	internal unsafe static StringListAllocator* GetAllocatorAlt(StringListStorage* self)
	{
		return (StringListAllocator*)self;
	}

	internal unsafe static StringListAllocator* GetAllocatorAlt(StringListStorageAlt* self)
	{
		return (StringListAllocator*)self;
	}

	internal unsafe static ulong GetMaxSize(StringListNodeAllocator* allocator)
	{
		return 384307168202282325uL;
	}

	internal unsafe static ulong GetMaxSizeAlt(StringListNodeAllocator* self)
	{
		return 384307168202282325uL;
	}

	internal unsafe static StringVectorAllocator* PassAllocatorAlt(StringVectorAllocator* arg)
	{
		return arg;
	}

	/// <summary>
	/// Stateless allocators always compare equal, and AllocatorsDiffer always answers false, so
	/// memory obtained through one may be freed through another.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AllocatorsEqual(StringCharAllocator* left, StringCharAllocator* right)
	{
		return true;
	}

	internal unsafe static void CompatibleAllocatorStub(StringCharAllocator* left, StringCharAllocator* right, AllocatorTag tag)
	{
	}

	internal unsafe static void DestroyPointer(WideCharAllocator* allocator, char** ptr)
	{
	}

	internal unsafe static WideStringCharAllocator* PassAllocatorAlt(WideStringCharAllocator* arg)
	{
		return arg;
	}

	internal unsafe static void DestroyPointer(TreeNodeAllocator* allocator, TreeNode** ptr)
	{
	}

	internal unsafe static NarrowStringAllocator* PassAllocator(NarrowStringAllocator* arg)
	{
		return arg;
	}

	internal unsafe static void DestroyPointer(StringListNodeAllocator* allocator, StringListNode** ptr)
	{
	}

	internal unsafe static WideCharAllocator* PassAllocator(WideCharAllocator* arg)
	{
		return arg;
	}

	internal unsafe static char** PassWideCharPointerPointerAlt(char** arg)
	{
		return arg;
	}

	internal unsafe static void ConstructPointer(WideCharAllocator* allocator, char** ptr, char** source)
	{
		if (ptr != null)
		{
			*(long*)ptr = *(long*)source;
		}
	}

	internal unsafe static TreeNode** PassTreeNodePointerAlt(TreeNode** arg)
	{
		return arg;
	}

	internal unsafe static void ConstructPointer(TreeNodeAllocator* allocator, TreeNode** ptr, TreeNode** source)
	{
		if (ptr != null)
		{
			*(long*)ptr = *(long*)source;
		}
	}

	internal unsafe static StringListNode** PassListNodePointerAlt(StringListNode** arg)
	{
		return arg;
	}

	internal unsafe static void ConstructPointer(StringListNodeAllocator* allocator, StringListNode** ptr, StringListNode** source)
	{
		if (ptr != null)
		{
			*(long*)ptr = *(long*)source;
		}
	}

	internal unsafe static StringVectorAllocator* CopyAllocator(StringVectorAllocator* self, StringVectorAllocator* other)
	{
		return self;
	}

	internal unsafe static WideStringCharAllocator* CopyAllocator(WideStringCharAllocator* self, WideStringCharAllocator* other)
	{
		return self;
	}

	internal unsafe static StringCharAllocator* CopyAllocator(StringCharAllocator* self, StringCharAllocator* other)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static UnsignedHolder* CopyUnsignedHolder(UnsignedHolder* self, UnsignedHolder* other)
	{
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AllocatorsEqual(CharAllocator* left, CharAllocator* right)
	{
		return true;
	}

	internal unsafe static NarrowString* PassStringArgumentAlt(NarrowString* arg)
	{
		return arg;
	}

	internal unsafe static NarrowString* PassStringSource(NarrowString* source)
	{
		return source;
	}

	/// <summary>
	/// Writes the pointer into the slot and returns the slot's address, so the call can be chained.
	/// </summary>
	internal unsafe static NarrowString** StoreStringPointer(NarrowString** destination, NarrowString* source)
	{
		*(long*)destination = (long)source;
		return destination;
	}

	internal unsafe static void DestroyPointerAlt(WideCharAllocator* self, char** ptr)
	{
	}

	internal unsafe static void DestroyPointerAlt(TreeNodeAllocator* self, TreeNode** ptr)
	{
	}

	internal unsafe static void DestroyPointerAlt(StringListNodeAllocator* self, StringListNode** ptr)
	{
	}

	internal unsafe static void ConstructPointerAlt(WideCharAllocator* self, char** ptr, char** source)
	{
		if (ptr != null)
		{
			*(long*)ptr = *(long*)source;
		}
	}

	internal unsafe static void ConstructPointerAlt(TreeNodeAllocator* self, TreeNode** ptr, TreeNode** source)
	{
		if (ptr != null)
		{
			*(long*)ptr = *(long*)source;
		}
	}

	internal unsafe static void ConstructPointerAlt(StringListNodeAllocator* self, StringListNode** ptr, StringListNode** source)
	{
		if (ptr != null)
		{
			*(long*)ptr = *(long*)source;
		}
	}

	internal unsafe static NarrowString* GetVectorIteratorPointer(StringVectorIterator* self)
	{
		return (NarrowString*)*(long*)self;
	}

	internal unsafe static StringListAllocator* SelectAllocator(StringListAllocator* self, StringListAllocator* other, _Nil tag)
	{
		return other;
	}

	internal unsafe static StringListIteratorAlt* InitNodeIterator(StringListIteratorAlt* self, StringListNode* node, StringListValue* list)
	{
		*(long*)self = (long)node;
		return self;
	}

	internal unsafe static StringListNodeAllocator* CopyAllocator(StringListNodeAllocator* self, StringListNodeAllocator* allocator)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static StringListNodeAllocator* AssignAllocator(StringListNodeAllocator* self, StringListNodeAllocator* other)
	{
		return self;
	}

	internal unsafe static _Any_tag* CopyAnyTag(_Any_tag* self, AllocatorTag* tag)
	{
		return self;
	}

	internal unsafe static StringListAllocator* ConvertAllocator(StringListAllocator* self, StringListNodeAllocator* other)
	{
		return self;
	}

	internal unsafe static StringListNodeIterator* GetListBegin(StringListIterator* self, StringListNodeIterator* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	/// <summary>
	/// Every DestroyStringRange overload ends in DestroyRange, which resets each string in [first,
	/// last).
	/// </summary>
	internal unsafe static void DestroyStringRange(StringVectorAllocator* self, NarrowString* first, NarrowString* last)
	{
		DestroyRange((NarrowStringAllocator*)self, first, last);
	}

	internal unsafe static StringListAllocator* PassAllocator(StringListAllocator* arg)
	{
		return arg;
	}

	internal unsafe static StringListNodeAllocator* PassAllocator(StringListNodeAllocator* arg)
	{
		return arg;
	}

	internal unsafe static void DestroyStringRange(NarrowStringAllocator* allocator, NarrowString* first, NarrowString* last)
	{
		DestroyRange(allocator, first, last);
	}

	internal unsafe static StringListAllocator* CopyAllocator(StringListAllocator* self, StringListAllocator* other)
	{
		return self;
	}

	internal unsafe static StringListAllocator* PassAllocatorAlt(StringListAllocator* arg)
	{
		return arg;
	}

	internal unsafe static void DestroyStringRange(StringListAllocator* self, NarrowString* first, NarrowString* last)
	{
		DestroyRange((StringListNodeAllocator*)self, first, last);
	}

	internal unsafe static void DestroyStringRange(StringListNodeAllocator* allocator, NarrowString* first, NarrowString* last)
	{
		DestroyRange(allocator, first, last);
	}

	/// <summary>
	/// An empty range, where first equals last, does nothing. The 32-byte string slots themselves
	/// stay allocated; only heap text is given back.
	/// </summary>
	internal unsafe static void DestroyRange(NarrowStringAllocator* allocator, NarrowString* first, NarrowString* last)
	{
		// Destroying a string gives its heap block back, if it has one.
		for (NarrowString* item = first; item != last; item++)
		{
			TidyStorage(item, true, 0uL);
		}
	}

	internal unsafe static void DestroyRange(StringListNodeAllocator* allocator, NarrowString* first, NarrowString* last)
	{
		DestroyRange((NarrowStringAllocator*)allocator, first, last);
	}

	/// <summary>
	/// Writes one Trace line of the form "INF: [time] msg", using the local time with month, day
	/// and year, then a 12-hour clock.
	/// </summary>
	internal static void LogInfo(string msg)
	{
		DateTime now = DateTime.Now;
		Trace.WriteLine(string.Format("INF: [{0:MM/dd/yyyy hh:mm:s}] {1}", now, msg));
	}

	/// <summary>
	/// Same layout as LogInfo, with the ERR: prefix.
	/// </summary>
	internal static void LogError(string msg)
	{
		DateTime now = DateTime.Now;
		Trace.WriteLine(string.Format("ERR: [{0:MM/dd/yyyy hh:mm:s}] {1}", now, msg));
	}

	/// <summary>
	/// The returned lock is shared by every slot whose handle targets it, so locking through one
	/// slot blocks through the others.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static ReaderWriterLock GetReaderWriterLock(ReaderWriterLockHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (ReaderWriterLock)handle.Target;
	}

	/// <summary>
	/// Allocates a new handle for value and stores it in the slot. The slot's previous content is
	/// overwritten, so it should not hold a live handle at this point. The other Set* methods that
	/// allocate follow the same rule.
	/// </summary>
	internal unsafe static ReaderWriterLockHandle* AllocReaderWriterLock(ReaderWriterLockHandle* self, ReaderWriterLock value)
	{
		IntPtr ptr = (IntPtr)GCHandle.Alloc(value);
		*(long*)self = ptr.ToInt64();
		return self;
	}

	/// <summary>
	/// The returned stream is the same object for every slot made by CopyNetworkStreamHandle, so
	/// closing it through one slot affects them all.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static NetworkStream GetNetworkStream(NetworkStreamHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (NetworkStream)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static NetworkStream GetNetworkStreamAlt(NetworkStreamHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (NetworkStream)handle.Target;
	}

	/// <summary>
	/// Retargets the existing handle rather than allocating, so this works only on a slot that
	/// already holds a live handle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static NetworkStreamHandle* AssignNetworkStream(NetworkStreamHandle* self, NetworkStream value)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Target = value;
		return self;
	}

	internal unsafe static NetworkStreamHandle* SetNetworkStream(NetworkStreamHandle* self, NetworkStream value)
	{
		IntPtr ptr = (IntPtr)GCHandle.Alloc(value);
		*(long*)self = ptr.ToInt64();
		return self;
	}

	/// <summary>
	/// Returns null while the slot still holds the null target that ConstructNetSocket gave it.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static TcpClient GetTcpClient(TcpClientHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (TcpClient)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static TcpClient GetTcpClientAlt(TcpClientHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (TcpClient)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static TcpClientHandle* AssignTcpClient(TcpClientHandle* self, TcpClient value)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Target = value;
		return self;
	}

	/// <summary>
	/// ConstructNetSocket calls this with null, which still allocates a handle; AssignTcpClient can
	/// later change its target without allocating.
	/// </summary>
	internal unsafe static TcpClientHandle* SetTcpClient(TcpClientHandle* self, TcpClient value)
	{
		IntPtr ptr = (IntPtr)GCHandle.Alloc(value);
		*(long*)self = ptr.ToInt64();
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static CallbackInfo GetCallbackInfo(CallbackInfoHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (CallbackInfo)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static CallbackInfoHandle* AssignCallbackInfo(CallbackInfoHandle* self, CallbackInfo value)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Target = value;
		return self;
	}

	internal unsafe static CallbackInfoHandle* SetCallbackInfo(CallbackInfoHandle* self, CallbackInfo value)
	{
		IntPtr ptr = (IntPtr)GCHandle.Alloc(value);
		*(long*)self = ptr.ToInt64();
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static ICommError GetCommError(CommErrorHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (ICommError)handle.Target;
	}

	internal unsafe static CommErrorHandle* SetCommError(CommErrorHandle* self, ICommError value)
	{
		IntPtr ptr = (IntPtr)GCHandle.Alloc(value);
		*(long*)self = ptr.ToInt64();
		return self;
	}

	internal unsafe static void ResponseHandlerStubA(ResponseHandler* self)
	{
	}

	internal unsafe static void ResponseHandlerStubB(ResponseHandler* self)
	{
	}

	internal unsafe static void ResponseHandlerIdStub(ResponseHandler* self, NarrowString* id)
	{
	}

	internal unsafe static void ResponseHandlerDataStub(ResponseHandler* self, NarrowString* id, NarrowString* data)
	{
	}

	/// <summary>
	/// Maps aspect codes 1 to 7 onto metadata kinds by subtracting 1 and switching on the result.
	/// For example, 3 becomes case 2, which is Color. Any other value, including 0, negative
	/// numbers and anything from 8 up, yields ControlMetaData.None.
	/// </summary>
	internal static ControlMetaData GetControlMetaData(int aspect)
	{
		switch (aspect - 1)
		{
		case 0:
			return ControlMetaData.Range;
		case 1:
			return ControlMetaData.Choices;
		case 2:
			return ControlMetaData.Color;
		case 3:
			return ControlMetaData.IsIndeterminate;
		case 4:
			return ControlMetaData.IsHidden;
		case 5:
			return ControlMetaData.IsDisabled;
		case 6:
			return ControlMetaData.Legend;
		default:
			return ControlMetaData.None;
		}
	}

	internal unsafe static void ResponseHandlerIdStubAlt(ResponseHandler* self, NarrowString* id)
	{
	}

	[SecuritySafeCritical]
	internal unsafe static Client GetClient(ClientHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (Client)handle.Target;
	}

	internal unsafe static ClientHandle* SetClient(ClientHandle* self, Client value)
	{
		IntPtr ptr = (IntPtr)GCHandle.Alloc(value);
		*(long*)self = ptr.ToInt64();
		return self;
	}

	/// <summary>
	/// The decision rests on sslPolicyErrors alone; sender, certificate and chain are not examined.
	/// The signature matches RemoteCertificateValidationCallback.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ValidateSslCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
	{
		Debug.WriteLine("[SNS] ValidationCert begin");
		// Any policy error at all, including a name mismatch or an untrusted chain, rejects the
		// certificate. Only None passes.
		if (sslPolicyErrors == SslPolicyErrors.None)
		{
			return true;
		}
		Debug.WriteLine("[SNS] ValidationCert failure: {0}", sslPolicyErrors);
		return false;
	}

	[SecuritySafeCritical]
	internal unsafe static SslStream GetSslStream(SslStreamHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (SslStream)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static SslStream GetSslStreamAlt(SslStreamHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (SslStream)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static SslStreamHandle* AssignSslStream(SslStreamHandle* self, SslStream value)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Target = value;
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeSslStreamHandle(SslStreamHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Free();
		*(long*)self = 0L;
	}

	internal unsafe static SslStreamHandle* SetSslStream(SslStreamHandle* self, SslStream value)
	{
		IntPtr ptr = (IntPtr)GCHandle.Alloc(value);
		*(long*)self = ptr.ToInt64();
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static CallbackInfoSsl GetCallbackInfoSsl(CallbackInfoSslHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (CallbackInfoSsl)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static CallbackInfoSslHandle* AssignCallbackInfoSsl(CallbackInfoSslHandle* self, CallbackInfoSsl value)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Target = value;
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeCallbackInfoSslHandle(CallbackInfoSslHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Free();
		*(long*)self = 0L;
	}

	internal unsafe static CallbackInfoSslHandle* SetCallbackInfoSsl(CallbackInfoSslHandle* self, CallbackInfoSsl value)
	{
		IntPtr ptr = (IntPtr)GCHandle.Alloc(value);
		*(long*)self = ptr.ToInt64();
		return self;
	}

	/// <summary>
	/// Same rule as ValidateSslCertificate, true only for SslPolicyErrors.None, but the outcome
	/// goes through Trace instead of Debug.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
	{
		Trace.TraceInformation("[WS] Validating the server certificate.");
		if (sslPolicyErrors == SslPolicyErrors.None)
		{
			return true;
		}
		Trace.TraceError("[WS] Certificate error: {0}", sslPolicyErrors);
		return false;
	}

	/// <summary>
	/// Logs the error event's message as a trace error; no state changes, and self and ws are not
	/// read.
	/// </summary>
	internal unsafe static void OnSocketError(TALDEZA.QSysControl.WebSocket* self, object ws, WebSocketSharp.ErrorEventArgs eea)
	{
		Trace.TraceError("[WS] OnErr : {0}", eea.Message);
	}

	/// <summary>
	/// A close is logged at error level too, with the close code, the reason and whether the close
	/// was clean.
	/// </summary>
	internal unsafe static void OnSocketClose(TALDEZA.QSysControl.WebSocket* self, object ws, WebSocketSharp.CloseEventArgs cea)
	{
		Trace.TraceError("[WS] OnClose : code {0}, reason {1}, wasClean {2}", cea.Code, cea.Reason, cea.WasClean);
	}

	/// <summary>
	/// Logs the open event and nothing more.
	/// </summary>
	internal unsafe static void OnSocketOpen(TALDEZA.QSysControl.WebSocket* self, object ws, EventArgs ea)
	{
		Trace.TraceInformation("[WS] OnOpen");
	}

	[SecuritySafeCritical]
	internal unsafe static Dictionary<string, string> GetDictionary(DictionaryHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (Dictionary<string, string>)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Dictionary<string, string> GetDictionaryAlt(DictionaryHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (Dictionary<string, string>)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeDictionaryHandle(DictionaryHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Free();
		*(long*)self = 0L;
	}

	/// <summary>
	/// Allocates a handle for the dictionary and stores it; the dictionary object is shared, not
	/// copied, with anyone else holding it.
	/// </summary>
	internal unsafe static DictionaryHandle* SetDictionary(DictionaryHandle* self, Dictionary<string, string> value)
	{
		IntPtr ptr = (IntPtr)GCHandle.Alloc(value);
		*(long*)self = ptr.ToInt64();
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static EventWaitHandle GetEventWaitHandle(EventWaitHandleHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (EventWaitHandle)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeEventWaitHandle(EventWaitHandleHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Free();
		*(long*)self = 0L;
	}

	internal unsafe static EventWaitHandleHandle* SetEventWaitHandle(EventWaitHandleHandle* self, EventWaitHandle value)
	{
		IntPtr ptr = (IntPtr)GCHandle.Alloc(value);
		*(long*)self = ptr.ToInt64();
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static WebSocketSharp.WebSocket GetWebSocket(WebSocketHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (WebSocketSharp.WebSocket)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static WebSocketSharp.WebSocket GetWebSocketAlt(WebSocketHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (WebSocketSharp.WebSocket)handle.Target;
	}

	/// <summary>
	/// Unlike most Set* methods here, this one retargets the handle already in the slot and
	/// allocates none. AllocWebSocket is the method that allocates.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static WebSocketHandle* SetWebSocket(WebSocketHandle* self, WebSocketSharp.WebSocket value)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Target = value;
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeWebSocketHandle(WebSocketHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Free();
		*(long*)self = 0L;
	}

	internal unsafe static WebSocketHandle* AllocWebSocket(WebSocketHandle* self, WebSocketSharp.WebSocket value)
	{
		IntPtr ptr = (IntPtr)GCHandle.Alloc(value);
		*(long*)self = ptr.ToInt64();
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static CallbackHelper GetCallbackHelper(CallbackHelperHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (CallbackHelper)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeCallbackHelperHandle(CallbackHelperHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Free();
		*(long*)self = 0L;
	}

	internal unsafe static CallbackHelperHandle* SetCallbackHelper(CallbackHelperHandle* self, CallbackHelper value)
	{
		IntPtr ptr = (IntPtr)GCHandle.Alloc(value);
		*(long*)self = ptr.ToInt64();
		return self;
	}

	/// <summary>
	/// Resizes with 0 as the fill character, so growing appends zero bytes ahead of the terminator.
	/// </summary>
	internal unsafe static void TidyString(NarrowString* self, ulong newSize)
	{
		TidyString(self, newSize, 0);
	}

	/// <summary>
	/// For example, length 3, capacity 15 and newSize 20: a 21-byte block is allocated, 3
	/// characters are copied, positions 3 to 19 get ch and position 20 gets the terminator, leaving
	/// capacity 20. Shrinking keeps the capacity and only moves the terminator.
	/// </summary>
	internal unsafe static void TidyString(NarrowString* self, ulong newSize, sbyte ch)
	{
		// Cuts the text to newSize characters or pads it with ch up to newSize. Text that no longer
		// fits moves to a heap block of newSize characters.
		ulong* sizes = (ulong*)((byte*)self + 16);
		sbyte* text = ((sizes[1] > 15) ? (*(sbyte**)self) : ((sbyte*)self));
		if (newSize > sizes[1])
		{
			sbyte* larger = AllocateChars((StringCharAllocator*)self, newSize + 1);
			CopyChars(larger, text, sizes[0]);
			// An inline buffer lives inside the string itself and is not freed; only a previous
			// heap block is given back.
			if (sizes[1] > 15)
			{
				DeallocateChars((StringCharAllocator*)self, text, sizes[1] + 1);
			}
			*(sbyte**)self = larger;
			sizes[1] = newSize;
			text = larger;
		}
		// This loop runs only when growing. When newSize is at or below the old length, nothing is
		// written except the terminator.
		for (ulong i = sizes[0]; i < newSize; i++)
		{
			text[i] = ch;
		}
		sizes[0] = newSize;
		text[newSize] = 0;
	}

	internal unsafe static NarrowString* GetNodeIteratorValue(StringListIteratorAlt* self)
	{
		return (NarrowString*)(*(long*)self + 16L);
	}

	internal unsafe static StringListNodeIteratorAlt* GetBeginIteratorAlt(StringList* self, StringListNodeIteratorAlt* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal unsafe static StringListNodeIteratorAlt* InitListIteratorAlt(StringListNodeIteratorAlt* self, StringListNode* node, StringListValue* list)
	{
		*(long*)self = (long)node;
		return self;
	}

	/// <summary>
	/// Compares the values pointed to and returns the pointer to the smaller one. On a tie it
	/// returns left, so 5 and 5 gives left.
	/// </summary>
	internal unsafe static ulong* MinPointer(ulong* left, ulong* right)
	{
		return (*right >= *left) ? left : right;
	}

	internal unsafe static StringListAllocator* SelectAllocatorAlt(StringListAllocator* self)
	{
		return self;
	}

	internal unsafe static StringListNodeAllocator* SelectAllocator(StringListNodeAllocator* self)
	{
		return self;
	}

	internal unsafe static WideCharAllocatorAlt* PassAllocator(WideCharAllocatorAlt* arg)
	{
		return arg;
	}

	internal unsafe static WideStringCharAllocator* SelectAllocatorAlt(WideStringCharAllocator* self)
	{
		return self;
	}

	internal unsafe static WideCharAllocator* SelectAllocator(WideCharAllocator* self)
	{
		return self;
	}

	internal unsafe static control_lib.lua.socket_imp_t* CreateSocketImport()
	{
		// Same pattern as the other Create*Import methods. The 48-byte block is freed in finally
		// only if construction threw before constructed was set. On success, ownership passes to
		// the caller.
		control_lib.lua.net_socket_t* ptr = (control_lib.lua.net_socket_t*)@new(48uL);
		bool constructed = false;
		control_lib.lua.net_socket_t* result;
		try
		{
			// If @new returns null, construction is skipped and null is returned. constructed is
			// still set, so finally does not delete a null block.
			if (ptr != null)
			{
				result = ConstructNetSocket(ptr);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, 48uL);
			}
		}
		return (control_lib.lua.socket_imp_t*)result;
	}

	/// <summary>
	/// Zeroes the struct, then gives each of the four slots at +8, +16, +24 and +32 its own handle
	/// with a null target: TcpClient, NetworkStream, SslStream and SSL callback info, in that
	/// order. The other bytes keep the zero.
	/// </summary>
	internal unsafe static control_lib.lua.net_socket_t* ConstructNetSocket(control_lib.lua.net_socket_t* self)
	{
		*self = default(control_lib.lua.net_socket_t);
		SetTcpClient((TcpClientHandle*)((byte*)self + 8), null);
		SetNetworkStream((NetworkStreamHandle*)((byte*)self + 16), null);
		SetSslStream((SslStreamHandle*)((byte*)self + 24), null);
		SetCallbackInfoSsl((CallbackInfoSslHandle*)((byte*)self + 32), null);
		return self;
	}

	/// <summary>
	/// Same allocate-then-construct pattern as CreateSocketImport, with a 24-byte block.
	/// </summary>
	internal unsafe static control_lib.lua.socket_server_imp_t* CreateSocketServerImport()
	{
		control_lib.lua.net_socket_server_t* ptr = (control_lib.lua.net_socket_server_t*)@new(24uL);
		bool constructed = false;
		control_lib.lua.net_socket_server_t* result;
		try
		{
			if (ptr != null)
			{
				result = ConstructNetSocketServer(ptr);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, 24uL);
			}
		}
		return (control_lib.lua.socket_server_imp_t*)result;
	}

	/// <summary>
	/// Fills two slots, a TcpListener handle at +8 and an AutoResetEvent handle at +16, both with
	/// null targets; SetTcpListener(null) and AllocAutoResetEventHandle leave the same state.
	/// </summary>
	internal unsafe static control_lib.lua.net_socket_server_t* ConstructNetSocketServer(control_lib.lua.net_socket_server_t* self)
	{
		*self = default(control_lib.lua.net_socket_server_t);
		SetTcpListener((TcpListenerHandle*)((byte*)self + 8), null);
		AllocAutoResetEventHandle((AutoResetEventHandle*)((byte*)self + 16));
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static TcpListener GetTcpListener(TcpListenerHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (TcpListener)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static TcpListener GetTcpListenerAlt(TcpListenerHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (TcpListener)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static TcpListenerHandle* AssignTcpListener(TcpListenerHandle* self, TcpListener value)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Target = value;
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeTcpListenerHandle(TcpListenerHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Free();
		*(long*)self = 0L;
	}

	internal unsafe static TcpListenerHandle* SetTcpListener(TcpListenerHandle* self, TcpListener value)
	{
		IntPtr ptr = (IntPtr)GCHandle.Alloc(value);
		*(long*)self = ptr.ToInt64();
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static AutoResetEvent GetAutoResetEvent(AutoResetEventHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (AutoResetEvent)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static AutoResetEvent GetAutoResetEventAlt(AutoResetEventHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (AutoResetEvent)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static AutoResetEventHandle* AssignAutoResetEvent(AutoResetEventHandle* self, AutoResetEvent value)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Target = value;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeAutoResetEventHandle(AutoResetEventHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Free();
		*(long*)self = 0L;
	}

	/// <summary>
	/// Allocates the event's handle with a null target; AssignAutoResetEvent sets the real event
	/// without allocating another handle.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static AutoResetEventHandle* AllocAutoResetEventHandle(AutoResetEventHandle* self)
	{
		IntPtr ptr = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = ptr.ToInt64();
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static ReaderWriterLock GetReaderWriterLockAlt(ReaderWriterLockHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (ReaderWriterLock)handle.Target;
	}

	/// <summary>
	/// Raised when the cleanup after a failed load throws as well, so both failures travel in one
	/// exception. nestedException is null when the cleanup threw an object that is not an
	/// Exception.
	/// </summary>
	internal static void ThrowNestedLoadFailure(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	/// <summary>
	/// Wraps a load failure message in a ModuleLoadException with no inner exception.
	/// </summary>
	internal static void ThrowModuleLoadFailure(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	/// <summary>
	/// Used by StartModuleLoad with the message of the stage that was running when the load failed.
	/// </summary>
	internal static void ThrowModuleLoadFailureWithInner(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds the handler to the module uninitializer's list; RegisterUnloadSupport passes
	/// OnAppDomainUnload through here.
	/// </summary>
	internal static void RegisterUninitializer(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// True only when the stored reason is above 1; the values 0 and 1 give false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		return __scrt_native_dllmain_reason > 1;
	}

	/// <summary>
	/// Calls GC.KeepAlive on a boxed int.MaxValue and returns 0; cookie is not read.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static int KeepModuleAlive(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDefaultDomainStarting()
	{
		return AppDomain.CurrentDomain.IsDefaultAppDomain();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSecondaryDomainStarting()
	{
		return !AppDomain.CurrentDomain.IsDefaultAppDomain();
	}

	/// <summary>
	/// True in the default domain once native start-up is no longer active. It is also true in
	/// another domain before that domain has started, provided the start-up state is still
	/// uninitialized. For example, once RunExitCleanup clears NativeStartupActive, a call from the
	/// default domain returns true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	[SecuritySafeCritical]
	internal static bool IsRuntimeShuttingDown()
	{
		return IsDefaultDomainStarting() && !NativeStartupActive || IsSecondaryDomainStarting() && !IsDomainStarted && __scrt_current_native_startup_state == __scrt_native_startup_state.__scrt_uninitialized;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInitialized()
	{
		return InitializedFlag;
	}

	internal static void ResetQueueCount()
	{
		ExitRegisterCount = 0;
	}

	internal static void ResetExitHandlerCount()
	{
		ExitHandlerRunCount = 0;
	}

	internal static void ClearHasStarted()
	{
		IsNativeStartupDone = false;
	}

	internal static void ResetProgressThree()
	{
		ProgressThree = Progress.NotStarted;
	}

	internal static void ResetProgressOne()
	{
		ProgressOne = Progress.NotStarted;
	}

	internal static void ResetProgressFour()
	{
		ProgressFour = Progress.NotStarted;
	}

	internal static void ResetProgressTwo()
	{
		ProgressTwo = Progress.NotStarted;
	}

	/// <summary>
	/// Sets the stage message first, so a failure inside InitializeDefaultDomain is reported as a
	/// default-appdomain failure.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static void InitializeDefaultDomainSupport(LanguageSupport* self)
	{
		SetLoadMessage((LoadMessageHandle*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeDefaultDomain();
	}

	[SecurityCritical]
	internal static void InitializeDefaultDomain()
	{
		// The runtime library starts once per process: a later start finds it initialized and
		// only marks native start-up active again.
		if (__scrt_current_native_startup_state == __scrt_native_startup_state.__scrt_uninitialized)
		{
			__scrt_current_native_startup_state = __scrt_native_startup_state.__scrt_initialized;
			IsCrtStarted = true;
		}
		NativeStartupActive = true;
	}

	/// <summary>
	/// Message first, then the handler, so a failure during registration names this stage.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void RegisterUnloadSupport(LanguageSupport* self)
	{
		SetLoadMessage((LoadMessageHandle*)self, "The C++ module failed to load during registration for the unload events.\n");
		RegisterUninitializer(new EventHandler(OnAppDomainUnload));
	}

	/// <summary>
	/// Runs the domain exit list. OnAppDomainUnload and UnregisterModuleLoad both call this before
	/// any process-wide cleanup.
	/// </summary>
	[SecurityCritical]
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	[SecurityCritical]
	internal unsafe static void _app_exit_callback()
	{
		RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
	}

	/// <summary>
	/// Runs the process exit list; reached through RunExitCleanup.
	/// </summary>
	[SecurityCritical]
	internal unsafe static void _exit_callback()
	{
		RunExitList(ref ExitListBegin, ref ExitListEnd);
	}

	[SecurityCritical]
	internal unsafe static void RunExitList(ref void* begin, ref void* end)
	{
		// The list and each entry are stored encoded. The last registered entry runs first; then
		// the list's block is freed and its pointers cleared, so a second run finds nothing.
		if (begin != null)
		{
			void** first = (void**)DecodePointer(begin);
			void** last = (void**)DecodePointer(end);
			// last is decremented before each read, so with end at first + 3 the entries at +2, +1
			// and +0 run in that order. With begin equal to end the body never runs.
			while (--last >= first)
			{
				((delegate*<void>)DecodePointer(*last))();
			}
			// The block came from Marshal.AllocHGlobal in an _initatexit method, so it goes back
			// through FreeHGlobal.
			Marshal.FreeHGlobal((IntPtr)first);
			begin = null;
			end = null;
		}
	}

	[SecurityCritical]
	internal unsafe static void RunDomainExitCleanup()
	{
		// The process-wide cleanup, run by the last user of the module.
		RunExitCleanup(null);
	}

	/// <summary>
	/// Order matters: the process exit list runs before _cexit, and the flags are cleared
	/// afterward, so a later load starts again from uninitialized. It returns 0.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int RunExitCleanup(void* cookie)
	{
		_exit_callback();
		NativeStartupActive = false;
		if (IsCrtStarted)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.__scrt_uninitialized;
			IsCrtStarted = false;
		}
		IsDomainStarted = false;
		return 0;
	}

	/// <summary>
	/// Works at most once until ExitHandlerRunCount is reset. It needs ExitRegisterCount to be
	/// nonzero and must be the first caller to swap ExitHandlerRunCount to 1. It then lowers the
	/// use count, runs the domain exit list and, if that was the last use, the process cleanup.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[PrePrepareMethod]
	internal static void OnAppDomainUnload(object sender, EventArgs e)
	{
		if (ExitRegisterCount != 0 && Interlocked.Exchange(ref ExitHandlerRunCount, 1) == 0)
		{
			// The count is lowered before the domain list runs, so exactly one unload sees 0 and
			// performs the process cleanup.
			bool lastUser = Interlocked.Decrement(ref ModuleUseCount) == 0;
			RunAppExitCallback();
			if (lastUser)
			{
				RunDomainExitCleanup();
			}
		}
	}

	/// <summary>
	/// Undoes a counted load after InitializeLanguageSupport failed. It does the same decrement and
	/// exit-list work as OnAppDomainUnload, without the once-only check. Any exception from that
	/// cleanup is rethrown as a nested load failure carrying the original error.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void UnregisterModuleLoad(LanguageSupport* self, Exception innerException)
	{
		try
		{
			bool lastUser = Interlocked.Decrement(ref ModuleUseCount) == 0;
			RunAppExitCallback();
			if (lastUser)
			{
				RunDomainExitCleanup();
			}
		}
		catch (Exception nestedException)
		{
			ThrowNestedLoadFailure(innerException, nestedException);
		}
		catch
		{
			ThrowNestedLoadFailure(innerException, null);
		}
	}

	/// <summary>
	/// The module's start, as a mixed module's loader runs it: the loader state lives on the stack
	/// for the length of the load, and its message handle is freed whether the load succeeds or not.
	/// </summary>
	[ModuleInitializer]
	[SecurityCritical]
	internal unsafe static void LoadModule()
	{
		LanguageSupport languageSupport;
		ConstructLanguageSupport(&languageSupport);
		try
		{
			StartModuleLoad(&languageSupport);
		}
		finally
		{
			DestroyLanguageSupport(&languageSupport);
		}
	}

	/// <summary>
	/// The message handle occupies the first 8 bytes of LanguageSupport. It starts with a null
	/// target, and each load stage replaces the text.
	/// </summary>
	[SecurityCritical]
	internal unsafe static LanguageSupport* ConstructLanguageSupport(LanguageSupport* self)
	{
		AllocLoadMessageHandle((LoadMessageHandle*)self);
		return self;
	}

	[SecurityCritical]
	internal unsafe static void DestroyLanguageSupport(LanguageSupport* self)
	{
		FreeLoadMessageHandle((LoadMessageHandle*)self);
	}

	/// <summary>
	/// Counts the load, then runs the stages. On failure, a counted load is unregistered before a
	/// ModuleLoadException is thrown, carrying the message of the stage that was running. The
	/// second catch handles thrown objects that are not Exception, passing null as the inner
	/// exception.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void StartModuleLoad(LanguageSupport* self)
	{
		bool incremented = false;
		// Marks the following try as a constrained execution region, so its catch and finally code
		// is prepared before the try body starts.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetLoadMessage((LoadMessageHandle*)self, "The C++ module failed to load.\n");
			// The increment sits in an empty try's finally inside a constrained region. A thread
			// abort therefore cannot land between the increment and setting incremented.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref ModuleUseCount);
				incremented = true;
			}
			InitializeLanguageSupport(self);
		}
		catch (Exception innerException)
		{
			// Unregistering happens only if the count was raised, so a failure before the
			// increment does not lower ModuleUseCount.
			if (incremented)
			{
				UnregisterModuleLoad(self, innerException);
			}
			// If UnregisterModuleLoad threw, its nested-failure exception propagates instead and
			// this line is not reached.
			ThrowModuleLoadFailureWithInner(GetLoadMessage((LoadMessageHandle*)self), innerException);
		}
		catch
		{
			if (incremented)
			{
				UnregisterModuleLoad(self, null);
			}
			ThrowModuleLoadFailureWithInner(GetLoadMessage((LoadMessageHandle*)self), null);
		}
	}

	[SecurityCritical]
	internal unsafe static void InitializeLanguageSupport(LanguageSupport* self)
	{
		// Each stage sets its own failure message first, so a failure reports the stage it
		// happened in. The process stage runs once per process, the others at every load.
		if (IsDefaultDomainStarting())
		{
			InitializeDefaultDomainSupport(self);
		}
		SetLoadMessage((LoadMessageHandle*)self, "The C++ module failed to load during process initialization.\n");
		// _initatexit_m runs in the process's first load. The flag is set only after it returns,
		// so a call that throws is tried again by the next load.
		if (!IsNativeStartupDone)
		{
			_initatexit_m();
			IsNativeStartupDone = true;
		}
		SetLoadMessage((LoadMessageHandle*)self, "The C++ module failed to load during appdomain initialization.\n");
		_initatexit_app_domain();
		// Setting ExitRegisterCount to 1 arms OnAppDomainUnload; while it is 0, unload skips all
		// exit work.
		ExitRegisterCount = 1;
		IsDomainStarted = true;
		RegisterUnloadSupport(self);
		InitializedFlag = true;
	}

	/// <summary>
	/// Returns the text most recently stored by SetLoadMessage, or null if none was stored.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static string GetLoadMessage(LoadMessageHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (string)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static LoadMessageHandle* SetLoadMessage(LoadMessageHandle* self, string value)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Target = value;
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeLoadMessageHandle(LoadMessageHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Free();
		*(long*)self = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static LoadMessageHandle* AllocLoadMessageHandle(LoadMessageHandle* self)
	{
		IntPtr ptr = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = ptr.ToInt64();
		return self;
	}

	/// <summary>
	/// The int count is widened to ulong, so it must be 0 or more; a negative count would turn into
	/// a huge element count.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
	{
		__ehvec_dtor(ptr, size, (ulong)count, destructor);
	}

	/// <summary>
	/// For size 8 and count 3, element starts at ptr + 24 and the destructor receives ptr + 16, ptr
	/// + 8 and then ptr. A count of 0 calls nothing.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void __ehvec_dtor(void* ptr, ulong size, ulong count, delegate*<void*, void> destructor)
	{
		// Elements are destroyed in the reverse of their construction order, last first.
		byte* element = (byte*)ptr + size * count;
		while (count-- != 0L)
		{
			element -= size;
			destructor(element);
		}
	}

	/// <summary>
	/// Returns the stored GCHandle boxed as a ValueType, or null when nothing is stored, so callers
	/// can test for null before unboxing.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static ValueType GetThreadValueHandle()
	{
		if (ThreadValueHandle != null)
		{
			IntPtr ptr = new IntPtr(ThreadValueHandle);
			return GCHandle.FromIntPtr(ptr);
		}
		return null;
	}

	/// <summary>
	/// Allocates a normal GCHandle, which keeps value reachable without pinning it, and keeps the
	/// handle's raw pointer in ThreadValueHandle.
	/// </summary>
	[SecurityCritical]
	internal unsafe static void StoreThreadValue(object value)
	{
		ThreadValueHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
	}

	[SecurityCritical]
	internal static object GetThreadValue()
	{
		ValueType handle = GetThreadValueHandle();
		return (handle != null) ? ((GCHandle)handle).Target : null;
	}

	[SecurityCritical]
	internal unsafe static void ReleaseThreadValue()
	{
		ValueType handle = GetThreadValueHandle();
		if (handle != null)
		{
			((GCHandle)handle).Free();
			ThreadValueHandle = null;
		}
	}

	/// <summary>
	/// Clears the stored pointer before storing the new handle. A handle held before this call is
	/// not freed here.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void SetThreadValueObject(object value)
	{
		ThreadValueHandle = null;
		StoreThreadValue(value);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasThreadValue()
	{
		return GetThreadValue() != null;
	}

	/// <summary>
	/// The first entry creates a fresh object and resets the depth to 0, and every entry then adds
	/// one. For example, two enters followed by two leaves take ThreadDepth through 1, 2, 1 and 0,
	/// and the last leave frees the object.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void EnterThreadScope()
	{
		if (!HasThreadValue())
		{
			SetThreadValueObject(new object());
			ThreadDepth = 0;
		}
		ThreadDepth++;
	}

	/// <summary>
	/// Calls must pair with EnterThreadScope. At depth 0 the object's handle is freed and the
	/// pointer is cleared.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void LeaveThreadScope()
	{
		ThreadDepth--;
		if (ThreadDepth == 0)
		{
			ReleaseThreadValue();
		}
	}

	/// <summary>
	/// Monitor.Enter throws ArgumentNullException when no object is held; TryLockThreadValue checks
	/// first and returns false instead.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void LockThreadValue()
	{
		Monitor.Enter(GetThreadValue());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void UnlockThreadValue()
	{
		Monitor.Exit(GetThreadValue());
	}

	/// <summary>
	/// Locks only when an object is held; the result tells the caller whether TryUnlockThreadValue
	/// will have something to release.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryLockThreadValue()
	{
		bool result = false;
		if (HasThreadValue())
		{
			LockThreadValue();
			result = true;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryUnlockThreadValue()
	{
		bool result = false;
		if (HasThreadValue())
		{
			UnlockThreadValue();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// After EnterThreadScope an object is held, so this returns true once the scope has its
	/// object.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnterAndCheckThreadScope()
	{
		EnterThreadScope();
		return HasThreadValue();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void LeaveScope()
	{
		LeaveThreadScope();
	}

	/// <summary>
	/// Allocates a 256-byte block for 32 entries and stores its encoded address as both begin and
	/// end, so the list starts empty. It returns 1 after setting the list up and 0 if the thread
	/// scope reports no object.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (EnterAndCheckThreadScope())
		{
			IntPtr ptr = Marshal.AllocHGlobal(256);
			ExitListBegin = EncodePointer(ptr.ToPointer());
			ExitListEnd = ExitListBegin;
			ExitListSize = 32uL;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same set-up for the domain list, except that it returns 1 whether or not the block was
	/// allocated.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_app_domain()
	{
		if (EnterAndCheckThreadScope())
		{
			IntPtr ptr = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = EncodePointer(ptr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		return 1;
	}

	/// <summary>
	/// Handle of the module that defines ThisModule; ResolveMethodPointer resolves tokens against
	/// this module.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the pointer's value, cast to int, as a metadata method token. It resolves that token
	/// in this module and returns the method's native entry point. A token that names no method in
	/// this module makes ResolveMethodHandle throw.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
		IntPtr functionPointer = methodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	internal unsafe static control_lib.lua.serial_imp_t* CreateSerialImport(sbyte* port_name, [MarshalAs(UnmanagedType.U1)] bool b_blocking_read)
	{
		// The block is 24 bytes. constructed stays false only when ConstructWinSerial throws, and
		// only then is the block released.
		control_lib.lua.win_serial_t* ptr = (control_lib.lua.win_serial_t*)@new(24uL);
		bool constructed = false;
		control_lib.lua.win_serial_t* result;
		try
		{
			if (ptr != null)
			{
				// port_name is read by ConstructWinSerial as a null-terminated byte string.
				result = ConstructWinSerial(ptr, port_name, b_blocking_read);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, 24uL);
			}
		}
		return (control_lib.lua.serial_imp_t*)result;
	}

	internal unsafe static control_lib.lua.win_serial_t* ConstructWinSerial(control_lib.lua.win_serial_t* self, sbyte* port_name, [MarshalAs(UnmanagedType.U1)] bool b_blocking_read)
	{
		// The block starts zeroed. The slot at +8 holds a SerialPort for the named port, and the
		// byte at +16 the blocking-read choice.
		*self = default(control_lib.lua.win_serial_t);
		SerialPort port = new SerialPort(new string(port_name));
		// The SerialPort is created before its handle slot is allocated, so if its constructor
		// throws, no GCHandle exists yet and CreateSerialImport frees only the block.
		AssignSerialPort(AllocSerialPortHandle((SerialPortHandle*)((byte*)self + 8)), port);
		*(bool*)((byte*)self + 16) = b_blocking_read;
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static SerialPort GetSerialPort(SerialPortHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (SerialPort)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static SerialPort GetSerialPortAlt(SerialPortHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (SerialPort)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static SerialPortHandle* AssignSerialPort(SerialPortHandle* self, SerialPort value)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Target = value;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeSerialPortHandle(SerialPortHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Free();
		*(long*)self = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static SerialPortHandle* AllocSerialPortHandle(SerialPortHandle* self)
	{
		IntPtr ptr = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = ptr.ToInt64();
		return self;
	}

	/// <summary>
	/// Same pattern with a 16-byte block; the slot at +8 gets a WebClient handle whose target is
	/// still null.
	/// </summary>
	internal unsafe static control_lib.lua.http_imp_t* CreateHttpImport()
	{
		control_lib.lua.win_http_t* ptr = (control_lib.lua.win_http_t*)@new(16uL);
		bool constructed = false;
		control_lib.lua.win_http_t* result;
		try
		{
			if (ptr != null)
			{
				result = ConstructWinHttp(ptr);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, 16uL);
			}
		}
		return (control_lib.lua.http_imp_t*)result;
	}

	internal unsafe static control_lib.lua.win_http_t* ConstructWinHttp(control_lib.lua.win_http_t* self)
	{
		*self = default(control_lib.lua.win_http_t);
		AllocWebClientHandle((WebClientHandle*)((byte*)self + 8));
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorNotEqual(LinkedNodeIterator* self, LinkedNodeIterator* other)
	{
		return *(long*)self != *(long*)other;
	}

	/// <summary>
	/// Writes 0 into the iterator's node pointer through ResetNode, the same value ResetIterator
	/// writes, and returns the iterator.
	/// </summary>
	internal unsafe static LinkedNodeIterator* AdvanceIterator(LinkedNodeIterator* self)
	{
		ResetNode((LinkedNodeSlot*)self);
		return self;
	}

	/// <summary>
	/// A linked node's value starts 32 bytes into the node. GetIteratorValueAlt uses the same
	/// offset.
	/// </summary>
	internal unsafe static LinkedNodeValue* GetIteratorValue(LinkedNodeIterator* self)
	{
		return (LinkedNodeValue*)(*(long*)self + 32L);
	}

	internal unsafe static LinkedNodeIterator* ResetIterator(LinkedNodeIterator* self)
	{
		*(long*)self = 0L;
		return self;
	}

	/// <summary>
	/// Copies the first pointer stored in the list reference into the iterator.
	/// </summary>
	internal unsafe static LinkedNodeIterator* GetBegin(LinkedNodeListRef* self, LinkedNodeIterator* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	[SecuritySafeCritical]
	internal unsafe static WebClient GetWebClient(WebClientHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (WebClient)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static WebClientHandle* AssignWebClient(WebClientHandle* self, WebClient value)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Target = value;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeWebClientHandle(WebClientHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Free();
		*(long*)self = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static WebClientHandle* AllocWebClientHandle(WebClientHandle* self)
	{
		IntPtr ptr = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = ptr.ToInt64();
		return self;
	}

	internal unsafe static LinkedNodeValue* PassValue(LinkedNodeValue* value)
	{
		return value;
	}

	internal unsafe static LinkedNodeSlot* ResetNode(LinkedNodeSlot* self)
	{
		*(long*)self = 0L;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorEqual(LinkedNodeIterator* self, LinkedNodeIterator* other)
	{
		return *(long*)self == *(long*)other;
	}

	internal unsafe static LinkedNodeValue* GetIteratorValueAlt(LinkedNodeIterator* self)
	{
		return (LinkedNodeValue*)(*(long*)self + 32L);
	}

	internal unsafe static LinkedNodeIterator* InitIterator(LinkedNodeIterator* self, LinkedNode* node, LinkedNodeListValue* list)
	{
		*(long*)self = (long)node;
		return self;
	}

	internal unsafe static LinkedNode** GetHead(LinkedNodeList* self)
	{
		return (LinkedNode**)self;
	}

	internal unsafe static LinkedNodeListValue* GetList(LinkedNodeList* self)
	{
		return (LinkedNodeListValue*)self;
	}

	internal unsafe static LinkedNode** GetHead(LinkedNodeListRef* self)
	{
		// Unlike GetHead of a LinkedNodeList, this reads the stored pointer and does not
		// reinterpret self.
		return (LinkedNode**)*(long*)self;
	}

	internal unsafe static LinkedNodeSlot* InitNode(LinkedNodeSlot* self, LinkedNode* node, LinkedNodeListValue* list)
	{
		*(long*)self = (long)node;
		return self;
	}

	internal unsafe static LinkedNodeContainerValue* GetValue(LinkedNodeContainer* self)
	{
		return (LinkedNodeContainerValue*)self;
	}

	internal unsafe static LinkedNodeListValue* GetList(LinkedNodeContainerValue* self)
	{
		return (LinkedNodeListValue*)self;
	}

	internal unsafe static LinkedNode** GetNodeLink(LinkedNode* node)
	{
		return (LinkedNode**)node;
	}

	internal unsafe static LinkedNode** GetNodeLinkAlt(LinkedNode* node)
	{
		return (LinkedNode**)node;
	}

	internal unsafe static LinkedNodeValue* PassValueAlt(LinkedNodeValue* value)
	{
		return value;
	}

	/// <summary>
	/// Same allocate-then-construct pattern, with a 32-byte block.
	/// </summary>
	internal unsafe static control_lib.lua.udp_imp_t* CreateUdpImport()
	{
		control_lib.lua.udp_socket_t* ptr = (control_lib.lua.udp_socket_t*)@new(32uL);
		bool constructed = false;
		control_lib.lua.udp_socket_t* result;
		try
		{
			if (ptr != null)
			{
				result = ConstructUdpSocket(ptr);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, 32uL);
			}
		}
		return (control_lib.lua.udp_imp_t*)result;
	}

	/// <summary>
	/// Zeroes the struct and puts a UdpClient handle with a null target at +8; AssignUdpClient can
	/// fill it without allocating another handle.
	/// </summary>
	internal unsafe static control_lib.lua.udp_socket_t* ConstructUdpSocket(control_lib.lua.udp_socket_t* self)
	{
		*self = default(control_lib.lua.udp_socket_t);
		SetUdpClient((UdpClientHandle*)((byte*)self + 8), null);
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static UdpClient GetUdpClient(UdpClientHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (UdpClient)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static UdpClient GetUdpClientAlt(UdpClientHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		return (UdpClient)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static UdpClientHandle* AssignUdpClient(UdpClientHandle* self, UdpClient value)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Target = value;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeUdpClientHandle(UdpClientHandle* self)
	{
		IntPtr ptr = new IntPtr(*(long*)self);
		GCHandle handle = (GCHandle)ptr;
		handle.Free();
		*(long*)self = 0L;
	}

	internal unsafe static UdpClientHandle* SetUdpClient(UdpClientHandle* self, UdpClient value)
	{
		IntPtr ptr = (IntPtr)GCHandle.Alloc(value);
		*(long*)self = ptr.ToInt64();
		return self;
	}
}
