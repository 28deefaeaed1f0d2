using System;
using System.Runtime.InteropServices;

namespace EIBNetWrapper
{
    public partial class CGenericServerWrapper
    {
        // Connects to the EIB server at address and port; false where no connection is made.
        public unsafe bool Connect(string address, int port)
        {
            if (_ptr == null)
            {
                _ptr = (CGenericServer*)Marshal.AllocHGlobal(sizeof(CGenericServer));
                *_ptr = new CGenericServer();
            }
            return _ptr->connect(address, port);
        }

        // Closes the connection and frees the CGenericServer; harmless when there is none.
        private unsafe void destroy()
        {
            if (_ptr == null)
                return;
            _ptr->close();
            Marshal.FreeHGlobal((IntPtr)_ptr);
            _ptr = null;
        }
    }
}
