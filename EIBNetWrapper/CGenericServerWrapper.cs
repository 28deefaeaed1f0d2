using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EIBNetWrapper
{
    public partial class CGenericServerWrapper : System.IDisposable
    {
        unsafe private CGenericServer* _ptr; //pointer to the actual CGenericServer object.
        private byte _network_id;
        unsafe private CLogFile* _log;
        // Returns true if the instance is alive and is connected.
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsConnected()
        {
            // A null pointer counts as disconnected; the && keeps connected() from being called
            // through it.
            if (_ptr != null && _ptr->connected())
                return true;
            return false;
        }

        public byte NetworkID
        {
            get { return _network_id; }
            set { _network_id = value; }
        }


        // Called by Dispose(). It takes care of cleanup chores
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the Dispose() path calls destroy(); with false nothing is released.
            if (disposing)
            {
				destroy();
			}
		}
		
		public void Dispose()
		{
			Dispose(true);
			// Cleanup already ran, so finalization is skipped.
			System.GC.SuppressFinalize(this);
		}
    }
}
