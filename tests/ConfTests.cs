/*
 * Round-trip tests for the two configuration types through XmlSerializer. Each test parses a root
 * holding known elements, checks every property, then serializes the value back and compares it
 * with the input text, which pins down the element names and their order.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using EIBConsole.Conf;
using Xunit;

namespace Tests
{
	public class ConfTests
	{
		/// <summary>
		/// Deserializes from a string, so no test files are needed.
		/// </summary>
		private static T Read<T>(string xml)
		{
			return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
		}

		// The elements under the written root, without the namespaces XmlSerializer adds to it.
		private static string Write<T>(T value)
		{
			StringWriter writer = new StringWriter();
			new XmlSerializer(typeof(T)).Serialize(writer, value);
			// DisableFormatting writes each child without indentation, so the result can be
			// compared directly with the single-line input strings.
			return string.Concat(XElement.Parse(writer.ToString()).Elements().Select(e => e.ToString(SaveOptions.DisableFormatting)));
		}

		[Fact]
		public void StatusFileReadsAndWritesEveryElement()
		{
			// Every value differs (1 to 8, and 4.5 for the double), so any swapped
			// element-to-property mapping fails the tuple check; the order of these elements is
			// also the order Write must reproduce.
			string elements = "<EIB_INITIAL_KEY>key</EIB_INITIAL_KEY><EIB_IP_ADDRESS>127.0.0.7</EIB_IP_ADDRESS>"
				+ "<EIB_SERVER_POLL_TIME>1</EIB_SERVER_POLL_TIME><LISTENING_PORT>2</LISTENING_PORT><EIB_PORT>3</EIB_PORT>"
				+ "<EIB_DELAY_TIME_POLL>4.5</EIB_DELAY_TIME_POLL><MAX_CONCURRENT_CLIENTS>5</MAX_CONCURRENT_CLIENTS>"
				+ "<HEART_BEAT_TIMEOUT>6</HEART_BEAT_TIMEOUT><CONSOLE_MANAGER_PORT>7</CONSOLE_MANAGER_PORT><LOG_LEVEL>8</LOG_LEVEL>";
			EIBServerStatus status = Read<EIBServerStatus>("<Root>" + elements + "</Root>");
			Assert.Equal(("key", "127.0.0.7", 1, 2, 3, 4.5, 5, 6, 7, 8), (status.Initial_key, status.Eib_ip_address, status.Server_poll_time,
				status.Listen_port, status.Eib_port, status.Eib_delay_time_poll, status.Max_concurrent_clients, status.Heartbeat_timeout,
				status.Console_mgr_port, status.Log_level));
			// Exact string equality, so a change in element order or in number formatting fails
			// here.
			Assert.Equal(elements, Write(status));

			// Only EIB_PORT is present; the missing elements keep their defaults, which are null
			// for the string and 0 for the int and the double.
			EIBServerStatus empty = Read<EIBServerStatus>("<Root><EIB_PORT>3</EIB_PORT></Root>");
			Assert.Null(empty.Initial_key);
			Assert.Equal(0, empty.Listen_port);
			Assert.Equal(0, empty.Eib_delay_time_poll);
		}

		[Fact]
		public void ClientsFileReadsAndWritesEveryClient()
		{
			// The first client gives CLIENT_IS_CONNECTED as 1 and the second as false;
			// XmlSerializer reads 1 as true.
			string clients = "<CLIENT><CLIENT_IP_ADDRESS>127.0.0.1</CLIENT_IP_ADDRESS><CLIENT_NAME>a</CLIENT_NAME><CLIENT_PASSWORD>p1</CLIENT_PASSWORD>"
				+ "<CLIENT_IS_CONNECTED>1</CLIENT_IS_CONNECTED><CLIENT_SESSION_ID>11</CLIENT_SESSION_ID><CLIENT_PRIVILIGES>3</CLIENT_PRIVILIGES></CLIENT>"
				+ "<CLIENT><CLIENT_IP_ADDRESS>127.0.0.2</CLIENT_IP_ADDRESS><CLIENT_NAME>b</CLIENT_NAME><CLIENT_PASSWORD>p2</CLIENT_PASSWORD>"
				+ "<CLIENT_IS_CONNECTED>false</CLIENT_IS_CONNECTED><CLIENT_SESSION_ID>12</CLIENT_SESSION_ID><CLIENT_PRIVILIGES>4</CLIENT_PRIVILIGES></CLIENT>";
			ClientsList list = Read<ClientsList>("<Root>" + clients + "</Root>");
			Assert.Equal(2, list.Clients_list.Count);
			Client first = list.Clients_list[0];
			Assert.Equal(("127.0.0.1", "a", "p1", true, 11, 3), (first.Ip_address, first.Name, first.Password, first.Is_conneted, first.Session_id, first.Priviliges));
			Client second = list.Clients_list[1];
			Assert.Equal(("127.0.0.2", "b", "p2", false, 12, 4), (second.Ip_address, second.Name, second.Password, second.Is_conneted, second.Session_id, second.Priviliges));
			Assert.Equal(clients.Replace(">1<", ">true<"), Write(list));

			// XmlSerializer gives an empty list here, not null.
			Assert.Empty(Read<ClientsList>("<Root />").Clients_list);
		}
	}
}
