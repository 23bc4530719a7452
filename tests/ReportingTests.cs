/*
 * Exercises Module1's reporting helpers with xUnit: log lines, the mapping from aspect codes to
 * ControlMetaData, the certificate callbacks and the WebSocket event handlers. Each test that
 * checks output wraps its calls in a TraceCapture and asserts on the text written to the Trace
 * listeners. The socket test starts a local WebSocketServer with a do-nothing behavior, connects a
 * client to it, and forwards that client's events to the handlers.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Threading;
using TALDEZA.QSysControl;
using WebSocketSharp;
using WebSocketSharp.Server;
using Xunit;

public unsafe class ReportingTests
{
	/// <summary>
	/// Matches a bracketed timestamp with two-digit day and month fields, a four-digit year, and
	/// seconds of one or two digits.
	/// </summary>
	private const string Stamp = @"\[\d\d/\d\d/\d{4} \d\d:\d\d:\d{1,2}\]";

	/// <summary>
	/// Accepts WebSocket connections and does nothing else.
	/// </summary>
	private class Quiet : WebSocketBehavior
	{
	}

	[Fact]
	public void LogLinesCarryTheirLevelTheTimeAndTheText()
	{
		using (TraceCapture trace = new TraceCapture())
		{
			Module1.LogInfo("engine started");
			Module1.LogError("engine stopped");
			// Anchored at both ends, so these two lines must be the whole captured output, in call
			// order, each ending in a newline.
			Assert.Matches("^INF: " + Stamp + " engine started\r?\nERR: " + Stamp + " engine stopped\r?\n$", trace.Text);
		}
	}

	[Fact]
	public void AspectCodesOneToSevenMapOntoTheMetaDataAndOthersOntoNone()
	{
		// Indexed by aspect code: codes 0 and 8 fall outside one to seven and expect None.
		ControlMetaData[] expected =
		{
			ControlMetaData.None, ControlMetaData.Range, ControlMetaData.Choices, ControlMetaData.Color,
			ControlMetaData.IsIndeterminate, ControlMetaData.IsHidden, ControlMetaData.IsDisabled,
			ControlMetaData.Legend, ControlMetaData.None
		};
		for (int aspect = 0; aspect < expected.Length; aspect++)
		{
			Assert.Equal(expected[aspect], Module1.GetControlMetaData(aspect));
		}
		Assert.Equal(ControlMetaData.None, Module1.GetControlMetaData(-1));
	}

	[Fact]
	public void CertificatesPassOnlyWithoutPolicyErrors()
	{
		using (TraceCapture trace = new TraceCapture())
		{
			Assert.True(Module1.ValidateSslCertificate(null, null, null, SslPolicyErrors.None));
			Assert.False(Module1.ValidateSslCertificate(null, null, null, SslPolicyErrors.RemoteCertificateChainErrors));
			Assert.True(Module1.ValidateServerCertificate(null, null, null, SslPolicyErrors.None));
			Assert.False(Module1.ValidateServerCertificate(null, null, null, SslPolicyErrors.RemoteCertificateNameMismatch));
			Assert.Contains("[WS] Certificate error: RemoteCertificateNameMismatch", trace.Text);
		}
	}

	[Fact]
	public void SocketEventsReportWhatARealConnectionRaises()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		// Port 0 lets the OS pick a free port, which is read back and then released so the server
		// can bind it.
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		WebSocketServer server = new WebSocketServer(IPAddress.Loopback, port);
		server.AddWebSocketService<Quiet>("/control");
		server.Start();
		string error = null;
		using (ManualResetEvent closed = new ManualResetEvent(false))
		using (TraceCapture trace = new TraceCapture())
		using (WebSocketSharp.WebSocket ws = new WebSocketSharp.WebSocket("ws://127.0.0.1:" + port + "/control"))
		{
			ws.OnOpen += (sender, e) => Module1.OnSocketOpen(null, sender, e);
			// A handler that fails makes the library raise its error event on this connection.
			ws.OnOpen += (sender, e) => throw new InvalidOperationException("a failing handler");
			ws.OnError += (sender, e) =>
			{
				error = e.Message;
				Module1.OnSocketError(null, sender, e);
			};
			ws.OnClose += (sender, e) =>
			{
				Module1.OnSocketClose(null, sender, e);
				// Signalled only after the close handler has logged, so the wait below also
				// ensures its trace line has been written.
				closed.Set();
			};
			ws.Connect();
			ws.Close(CloseStatusCode.Normal, "bye");
			Assert.True(closed.WaitOne(10000));
			server.Stop();
			Assert.NotNull(error);
			Assert.Contains("[WS] OnOpen", trace.Text);
			Assert.Contains("[WS] OnErr : " + error, trace.Text);
			// 1000 is the WebSocket normal-closure code sent by Close(CloseStatusCode.Normal,
			// ...).
			Assert.Contains("[WS] OnClose : code 1000, reason bye, wasClean True", trace.Text);
		}
	}
}
