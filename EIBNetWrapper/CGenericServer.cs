using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace EIBNetWrapper
{
    // The connection to the EIB server. An unmanaged struct, so that the wrapper can hold a pointer
    // to it; the managed socket is kept through a GCHandle.
    internal struct CGenericServer
    {
        private GCHandle _socket;

        // True while the TCP connection is up; a socket that polls readable with nothing available
        // has been closed by the server.
        public bool connected()
        {
            if (!_socket.IsAllocated)
                return false;
            Socket socket = (Socket)_socket.Target;
            return !(socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0);
        }

        // Closes any earlier connection, then connects to address and port; false where that fails.
        public bool connect(string address, int port)
        {
            close();
            Socket socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
            try
            {
                socket.Connect(address, port);
            }
            catch (SocketException)
            {
                socket.Dispose();
                return false;
            }
            _socket = GCHandle.Alloc(socket);
            return true;
        }

        public void close()
        {
            if (!_socket.IsAllocated)
                return;
            ((Socket)_socket.Target).Close();
            _socket.Free();
        }
    }
}
