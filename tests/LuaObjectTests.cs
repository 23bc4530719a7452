using System.Net.Sockets;
using NativeLayouts;
using Xunit;

public unsafe class LuaObjectTests
{
	[Fact]
	public void LuaObjectsComeWithReadySlotsThatStoreReadAndFree()
	{
		// A ready slot holds a handle whose target is null; an unready one would hold 0 and throw.
		// The serial object holds a SerialPort for the port it is given, and the blocking-read choice.
		byte* serial;
		fixed (byte* name = System.Text.Encoding.ASCII.GetBytes("COM3\0"))
			serial = (byte*)Module1.CreateSerialImport((sbyte*)name, true);
		Assert.Equal("COM3", Module1.GetSerialPort((SerialPortHandle*)(serial + 8)).PortName);
		Assert.Equal(1, serial[16]);
		byte* http = (byte*)Module1.CreateHttpImport();
		Assert.Null(Module1.GetWebClient((WebClientHandle*)(http + 8)));
		byte* udp = (byte*)Module1.CreateUdpImport();
		Assert.Null(Module1.GetUdpClient((UdpClientHandle*)(udp + 8)));
		byte* listener = (byte*)Module1.CreateSocketServerImport();
		Assert.Null(Module1.GetTcpListener((TcpListenerHandle*)(listener + 8)));
		Assert.Null(Module1.GetAutoResetEvent((AutoResetEventHandle*)(listener + 16)));
		byte* socket = (byte*)Module1.CreateSocketImport();
		Assert.Null(Module1.GetNetworkStream((NetworkStreamHandle*)(socket + 16)));
		Assert.Null(Module1.GetSslStream((SslStreamHandle*)(socket + 24)));
		Assert.Null(Module1.GetCallbackInfoSsl((CallbackInfoSslHandle*)(socket + 32)));
		TcpClientHandle* slot = (TcpClientHandle*)(socket + 8);
		using (TcpClient client = new TcpClient())
		{
			Module1.AssignTcpClient(slot, client);
			Assert.Same(client, Module1.GetTcpClient(slot));
			TcpClientHandle copy;
			Module1.CopyTcpClientHandle(&copy, slot);
			Module1.FreeTcpClientHandle(slot);
			Assert.Equal(0L, *(long*)slot);
			Assert.Same(client, Module1.GetTcpClient(&copy));
			Module1.FreeTcpClientHandle(&copy);
		}
	}
}
