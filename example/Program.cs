using System.Diagnostics;
using System.Net.Sockets;
using NativeLayouts;
using control_lib;

/// <summary>
/// Plays the module's caller: registers the operative groups with a factory, creates and deletes an
/// engine, creates a Lua socket object holding a TcpClient, and logs what it did.
/// </summary>
internal static class Program
{
	private unsafe static void Main()
	{
		Trace.Listeners.Add(new ConsoleTraceListener());
		operative_factory_t* factory = Module1.CreateOperativeFactory();
		Module1.RegisterOperativeGroupA(factory);
		Module1.RegisterOperativeGroupB(factory);
		Module1.RegisterOperativeGroupC(factory);
		Module1.RegisterOperativeGroupD(factory);
		Module1.RegisterOperativeGroupE(factory);
		Module1.RegisterOperativeGroupF(factory);
		Module1.RegisterOperativeGroupG(factory);
		Module1.RegisterOperativeGroupH(factory);
		Module1.RegisterOperativeGroupI(factory);
		Module1.RegisterOperativeGroupJ(factory);
		Module1.RegisterOperativeGroupK(factory);
		Module1.RegisterOperativeGroupL(factory);
		Module1.RegisterOperativeGroupM(factory);
		// The stand-in factory counts its registrations in its first 4 bytes.
		Module1.LogInfo(string.Format("The factory holds {0} registrations.", *(int*)factory));
		engine_t* engine = Module1.CreateEngine(null, factory, null);
		Module1.DeleteEngine(engine, 1u);
		Module1.LogInfo("Created an engine and deleted it.");
		control_lib.lua.socket_imp_t* socket = Module1.CreateSocketImport();
		TcpClientHandle* slot = (TcpClientHandle*)((byte*)socket + 8);
		using (TcpClient client = new TcpClient())
		{
			Module1.AssignTcpClient(slot, client);
			Module1.LogInfo(string.Format("The Lua socket object holds a {0}.", Module1.GetTcpClient(slot).GetType().Name));
		}
	}
}
