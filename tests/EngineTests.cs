using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using control_comm;
using control_lib;
using Xunit;

public unsafe class EngineTests
{
	private delegate void ServerLoop(void* server, stream_abc* stream);

	/// <summary>
	/// Every RegisterOperativeNNN call of groups A to M, in the order they are written.
	/// </summary>
	private static readonly int[] Registrations =
	{
			132, 108, 205, 11, 210, 48, 177, 187, 54, 170, 192, 213, 201, 25, 164, 162, 165, 111, 87, 28,
			138, 196, 22, 193, 168, 83, 2, 49, 37, 36, 182, 172, 134, 130, 69, 86, 174, 163, 116, 14,
			123, 19, 127, 166, 67, 206, 112, 24, 152, 88, 203, 186, 18, 117, 143, 198, 142, 101, 137, 211,
			200, 154, 161, 20, 41, 73, 50, 129, 65, 98, 42, 71, 29, 53, 115, 128, 109, 32, 81, 9,
			209, 167, 63, 4, 31, 10, 45, 102, 113, 195, 75, 131, 197, 146, 189, 147, 8, 169, 79, 21,
			85, 204, 140, 23, 148, 171, 179, 93, 35, 82, 76, 80, 56, 64, 66, 135, 184, 157, 89, 74,
			159, 103, 40, 181, 68, 145, 106, 30, 104, 194, 72, 119, 5, 55, 38, 153, 78, 94, 100, 144,
			70, 26, 176, 1, 105, 155, 125, 118, 110, 124, 97, 191, 207, 17, 114, 27, 175, 149, 136, 99,
			3, 156, 92, 91, 121, 158, 141, 162, 139, 180, 212, 95, 190, 96, 126, 47, 33, 107, 13, 77,
			39, 183, 199, 173, 34, 51, 52
	};

	[Fact]
	public void EachGroupRegistersItsOperativesInTheOrderWritten()
	{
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
		// The stand-in factory holds its count, then the numbers in the order they came.
		int* held = (int*)factory;
		int[] registered = new int[*held];
		for (int i = 0; i < registered.Length; i++)
		{
			registered[i] = held[i + 1];
		}
		Assert.Equal(Registrations, registered);
	}

	[Fact]
	public void DeleteEngineFreesTheBlockOnlyWhenBitZeroIsSet()
	{
		// new's stub is called once first, so that calling it later allocates nothing else on this thread.
		Module1.delete(Module1.@new(1uL), 1uL);
		operative_factory_t* factory = Module1.CreateOperativeFactory();
		engine_t* kept = Module1.CreateEngine(null, factory, null);
		Assert.Equal((IntPtr)kept, (IntPtr)Module1.DeleteEngine(kept, 0u));
		// The destructor ran: the engine let go of its factory.
		Assert.Equal(IntPtr.Zero, *(IntPtr*)kept);
		engine_t* freed = Module1.CreateEngine(null, factory, null);
		Assert.NotEqual((IntPtr)kept, (IntPtr)freed);
		Module1.DeleteEngine(freed, 1u);
		// The C library hands a block just freed on this thread back to the next request of its size.
		void* next = Module1.@new(632uL);
		Assert.Equal((IntPtr)freed, (IntPtr)next);
		Module1.delete(next, 632uL);
		Module1.delete(kept, 632uL);
	}

	[Fact]
	public void CommandAndResponseServersHandleEachLineInOrderAndWaitForMore()
	{
		Serve((server, stream) => Module1.RunCommandServer((command_server_t*)server, stream, null, null));
		Serve((server, stream) => Module1.RunResponseServer((response_server_t*)server, stream, null));
	}

	private static void Serve(ServerLoop loop)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		using (TcpClient client = new TcpClient())
		{
			client.ReceiveTimeout = 10000;
			client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
			Socket accepted = listener.AcceptSocket();
			listener.Stop();
			// Here a socket_abc is the socket's file descriptor.
			int fd = (int)accepted.Handle;
			stream_abc* stream = Module1.CreateStream((socket_abc*)&fd);
			int* server = (int*)Module1.@new(8uL);
			*server = 0;
			new Thread(() => loop(server, stream)) { IsBackground = true }.Start();
			StreamReader reader = new StreamReader(client.GetStream());
			StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
			writer.Write("first\nsecond\n");
			Assert.Equal("first", reader.ReadLine());
			Assert.Equal("second", reader.ReadLine());
			writer.Write("third\n");
			Assert.Equal("third", reader.ReadLine());
			Assert.Equal(3, *server);
			GC.KeepAlive(accepted);
		}
	}
}
