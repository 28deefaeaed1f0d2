/*
 * Carries server settings as plain properties that XmlSerializer maps one to one onto child
 * elements of a Root element. Getters and setters only store the fields, so nothing checks the
 * range or consistency of ports, timeouts or counts. ClientsList also uses Root as its root name,
 * so the element name alone does not tell the two documents apart.
 */
namespace EIBConsole.Conf
{
	[System.Xml.Serialization.XmlRoot("Root")]
	public class EIBServerStatus
	{
		private string _initial_key;
		[System.Xml.Serialization.XmlElement("EIB_INITIAL_KEY")]
		public string Initial_key {
			get { return _initial_key; }
			set { _initial_key = value; }
		}
		private string _eib_ip_address;
		[System.Xml.Serialization.XmlElement("EIB_IP_ADDRESS")]
		public string Eib_ip_address {
			get { return _eib_ip_address; }
			set { _eib_ip_address = value; }
		}
		private int _server_poll_time;
		[System.Xml.Serialization.XmlElement("EIB_SERVER_POLL_TIME")]
		public int Server_poll_time {
			get { return _server_poll_time; }
			set { _server_poll_time = value; }
		}
		private int _listen_port;
		[System.Xml.Serialization.XmlElement("LISTENING_PORT")]
		public int Listen_port {
			get { return _listen_port; }
			set { _listen_port = value; }
		}
		private int _eib_port;
		[System.Xml.Serialization.XmlElement("EIB_PORT")]
		public int Eib_port {
			get { return _eib_port; }
			set { _eib_port = value; }
		}
		/// <summary>
		/// This is the only floating-point setting. XmlSerializer writes and reads it in invariant
		/// culture format, so it expects a decimal point, not a comma.
		/// </summary>
		private double _eib_delay_time_poll;
		[System.Xml.Serialization.XmlElement("EIB_DELAY_TIME_POLL")]
		public double Eib_delay_time_poll {
			get { return _eib_delay_time_poll; }
			set { _eib_delay_time_poll = value; }
		}
		private int _max_concurrent_clients;
		[System.Xml.Serialization.XmlElement("MAX_CONCURRENT_CLIENTS")]
		public int Max_concurrent_clients {
			get { return _max_concurrent_clients; }
			set { _max_concurrent_clients = value; }
		}
		private int _heartbeat_timeout;
		[System.Xml.Serialization.XmlElement("HEART_BEAT_TIMEOUT")]
		public int Heartbeat_timeout {
			get { return _heartbeat_timeout; }
			set { _heartbeat_timeout = value; }
		}
		private int _console_mgr_port;
		[System.Xml.Serialization.XmlElement("CONSOLE_MANAGER_PORT")]
		public int Console_mgr_port {
			get { return _console_mgr_port; }
			set { _console_mgr_port = value; }
		}
		/// <summary>
		/// As with the other integers here, a missing element leaves this at 0 after
		/// deserialization.
		/// </summary>
		private int _log_level;

		[System.Xml.Serialization.XmlElement("LOG_LEVEL")]
		public int Log_level {
			get { return _log_level; }
			set { _log_level = value; }
		}
	}
}
