using System;

/// <summary>
/// The module failed to load; the message names the load stage that failed.
/// </summary>
internal class ModuleLoadException : Exception
{
	public ModuleLoadException(string message)
		: base(message)
	{
	}

	public ModuleLoadException(string message, Exception innerException)
		: base(message, innerException)
	{
	}
}
