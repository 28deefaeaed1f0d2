/*
 * Runs the wrapper over real loopback TCP: a connection that ends when the server side closes,
 * Dispose closing the client end, and Connect failing on a port with no listener.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading;
using EIBNetWrapper;
using Xunit;

namespace Tests
{
	// A TcpListener on loopback stands in for the EIB server.
	public class WrapperTests
	{
		/// <summary>
		/// Starting on port 0 lets the OS pick a free port, which is read back from LocalEndpoint.
		/// </summary>
		private static int Port(TcpListener listener)
		{
			listener.Start();
			return ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		[Fact]
		public void ConnectsUntilTheServerCloses()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			using (CGenericServerWrapper wrapper = new CGenericServerWrapper())
			{
				Assert.False(wrapper.IsConnected());
				Assert.True(wrapper.Connect("127.0.0.1", Port(listener)));
				Assert.True(wrapper.IsConnected());
				// The closed server end shows up only when the client socket polls readable with
				// nothing to read, which can lag, so the test waits up to five seconds.
				listener.AcceptSocket().Close();
				Assert.True(SpinWait.SpinUntil(() => !wrapper.IsConnected(), 5000));
			}
			listener.Stop();
		}

		[Fact]
		public void DisposeClosesTheConnection()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			CGenericServerWrapper wrapper = new CGenericServerWrapper();
			Assert.True(wrapper.Connect("127.0.0.1", Port(listener)));
			using (Socket accepted = listener.AcceptSocket())
			{
				wrapper.Dispose();
				Assert.False(wrapper.IsConnected());
				accepted.ReceiveTimeout = 5000;
				// Receive returns 0 once the wrapper has closed its end; the timeout makes a hang
				// fail instead of blocking.
				Assert.Equal(0, accepted.Receive(new byte[1]));
			}
			// A second Dispose must not throw.
			wrapper.Dispose();
			listener.Stop();
		}

		[Fact]
		public void ConnectFailsWhereNothingListens()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			int port = Port(listener);
			// With the listener stopped, Connect gets a SocketException and returns false.
			listener.Stop();
			using (CGenericServerWrapper wrapper = new CGenericServerWrapper())
			{
				Assert.False(wrapper.Connect("127.0.0.1", port));
				Assert.False(wrapper.IsConnected());
			}
		}
	}
}
