using System;

/// <summary>
/// Runs the handlers that RegisterUninitializer adds when the AppDomain unloads or the process exits.
/// </summary>
internal class ModuleUninitializer
{
	internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

	internal void AddHandler(EventHandler handler)
	{
		AppDomain.CurrentDomain.DomainUnload += handler;
		AppDomain.CurrentDomain.ProcessExit += handler;
	}
}
