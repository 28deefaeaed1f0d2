/*
 * Holds one client's settings and session state as plain properties that XmlSerializer reads from
 * and writes to a CLIENT element, each under its own child element name. Every property only
 * stores and returns its backing field, with no checks.
 */
namespace EIBConsole.Conf
{
	[System.Xml.Serialization.XmlRoot("CLIENT")]
	public class Client
	{
		private string _ip_address;
		[System.Xml.Serialization.XmlElement("CLIENT_IP_ADDRESS")]
		public string Ip_address {
			get { return _ip_address; }
			set { _ip_address = value; }
		}
		private string _name;
		[System.Xml.Serialization.XmlElement("CLIENT_NAME")]
		public string Name {
			get { return _name; }
			set { _name = value; }
		}
		private string _password;
		[System.Xml.Serialization.XmlElement("CLIENT_PASSWORD")]
		public string Password {
			get { return _password; }
			set { _password = value; }
		}
		/// <summary>
		/// XmlSerializer writes this as the text true or false, and a missing element leaves it
		/// false.
		/// </summary>
		private bool _is_conneted;
		[System.Xml.Serialization.XmlElement("CLIENT_IS_CONNECTED")]
		public bool Is_conneted {
			get { return _is_conneted; }
			set { _is_conneted = value; }
		}
		private int _session_id;
		[System.Xml.Serialization.XmlElement("CLIENT_SESSION_ID")]
		public int Session_id {
			get { return _session_id; }
			set { _session_id = value; }
		}
		private int _priviliges;
		[System.Xml.Serialization.XmlElement("CLIENT_PRIVILIGES")]
		public int Priviliges {
			get { return _priviliges; }
			set { _priviliges = value; }
		}
	}
}
