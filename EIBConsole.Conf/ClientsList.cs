/*
 * Wraps clients for XmlSerializer: each Client becomes a repeated CLIENT child of Root, with no
 * enclosing list element.
 */
using System.Collections.Generic;
namespace EIBConsole.Conf
{
	[System.Xml.Serialization.XmlRoot("Root")]
	public class ClientsList
	{
		private List<Client> _clients_list;
		[System.Xml.Serialization.XmlElement("CLIENT")]
		public List<Client> Clients_list {
			get { return _clients_list; }
			set { _clients_list = value; }
		}
	}
}
