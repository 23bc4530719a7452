/// <summary>
/// The native start-up state: InitializeDefaultDomain sets it, RunExitCleanup puts it back.
/// </summary>
internal enum __scrt_native_startup_state
{
	__scrt_uninitialized,
	__scrt_initialized
}
