using System;

/// <summary>
/// The module failed to load, and rolling the load back failed too: keeps both exceptions.
/// </summary>
internal class ModuleLoadExceptionHandlerException : ModuleLoadException
{
	public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
		: base(message, innerException)
	{
		NestedException = nestedException;
	}

	public Exception NestedException { get; }
}
