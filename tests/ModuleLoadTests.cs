using System;
using System.Reflection;
using TALDEZA.QSysControl;
using Xunit;

public unsafe class ModuleLoadTests
{
	private static int exitRuns;

	private static void CountExit()
	{
		exitRuns++;
	}

	[Fact]
	public void LoadSetsUpBothExitListsAndUnloadRunsTheExitWorkOnce()
	{
		// What the module initializer left: both lists, 32 entries each, their heads encoded.
		Assert.True(Module1.InitializedFlag);
		Assert.Equal(1, Module1.ExitRegisterCount);
		Assert.Equal(32uL, Module1.ExitListSize);
		Assert.Equal(32uL, Module1.__exit_list_size_app_domain);
		Assert.NotEqual((IntPtr)Module1.ExitListBegin, (IntPtr)Module1.DecodePointer(Module1.ExitListBegin));
		Assert.NotEqual((IntPtr)Module1.__onexitbegin_app_domain, (IntPtr)Module1.DecodePointer(Module1.__onexitbegin_app_domain));
		// One exit entry, registered as the module's native part registers one: encoded, at the list's end.
		void** end = (void**)Module1.DecodePointer(Module1.__onexitend_app_domain);
		*end = Module1.EncodePointer((void*)(delegate*<void>)&CountExit);
		Module1.__onexitend_app_domain = Module1.EncodePointer(end + 1);
		exitRuns = 0;
		Module1.OnAppDomainUnload(null, EventArgs.Empty);
		Module1.OnAppDomainUnload(null, EventArgs.Empty);
		Assert.Equal(1, exitRuns);
		Assert.True(Module1.__onexitbegin_app_domain == null);
		Module1.InitializeDefaultDomain();
		Module1.RunExitCleanup(null);
		Assert.Equal(__scrt_native_startup_state.__scrt_uninitialized, Module1.__scrt_current_native_startup_state);
		Assert.False(Module1.IsCrtStarted);
		// Load the module again, with the once-only guards reopened, for the tests that follow.
		Module1.ResetExitHandlerCount();
		Module1.ClearHasStarted();
		Module1.LoadModule();
	}

	[Fact]
	public void AStageThatThrowsEndsInAModuleLoadExceptionWithThatStagesMessage()
	{
		ModuleUninitializer uninitializer = ModuleUninitializer._ModuleUninitializer;
		ModuleUninitializer._ModuleUninitializer = null;
		try
		{
			ModuleLoadException e = Assert.Throws<ModuleLoadException>(() => Module1.LoadModule());
			Assert.Equal("The C++ module failed to load during registration for the unload events.\n", e.Message);
			Assert.IsType<NullReferenceException>(e.InnerException);
		}
		finally
		{
			// Undoing the failed load freed the app-domain exit list; set it up again, as the load does.
			ModuleUninitializer._ModuleUninitializer = uninitializer;
			Module1._initatexit_app_domain();
		}
	}

	[Fact]
	public void ThreadScopesNestAndReleaseTheirValueAtDepthZero()
	{
		// The load leaves its own scopes open; close them first.
		while (Module1.ThreadDepth > 0)
		{
			Module1.LeaveThreadScope();
		}
		Assert.False(Module1.HasThreadValue());
		Assert.False(Module1.TryLockThreadValue());
		Module1.EnterThreadScope();
		Module1.EnterThreadScope();
		Module1.LeaveThreadScope();
		Assert.True(Module1.TryLockThreadValue());
		Assert.True(Module1.TryUnlockThreadValue());
		Module1.LeaveThreadScope();
		Assert.False(Module1.HasThreadValue());
		Assert.False(Module1.TryUnlockThreadValue());
	}

	[Fact]
	public void AMethodTokenResolvesToTheMethodsEntryPoint()
	{
		MethodInfo method = typeof(Module1).GetMethod("GetControlMetaData", BindingFlags.Static | BindingFlags.NonPublic);
		delegate*<void*> entry = Module1.ResolveMethodPointer((delegate*<void*>)method.MetadataToken);
		Assert.Equal(ControlMetaData.Legend, ((delegate*<int, ControlMetaData>)entry)(7));
	}
}
