using System;
using System.Diagnostics;
using System.IO;

/// <summary>
/// Collects what is written to the Trace listeners while it is in use.
/// </summary>
internal sealed class TraceCapture : IDisposable
{
	private readonly StringWriter writer = new StringWriter();

	private readonly TextWriterTraceListener listener;

	public TraceCapture()
	{
		listener = new TextWriterTraceListener(writer);
		Trace.Listeners.Add(listener);
	}

	public string Text
	{
		get
		{
			listener.Flush();
			return writer.ToString();
		}
	}

	public void Dispose()
	{
		Trace.Listeners.Remove(listener);
	}
}
