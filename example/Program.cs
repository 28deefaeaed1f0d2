/*
 * Reads a status file and a clients file as XML, prints each back to the console, and prints the
 * client count. It then connects to HOST on the status file's Listen_port and prints the
 * connection state before and after disposing the wrapper.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using EIBConsole.Conf;
using EIBNetWrapper;

namespace Example
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length < 3)
			{
				Console.WriteLine("usage: Example STATUS_FILE CLIENTS_FILE HOST");
				return 1;
			}
			EIBServerStatus status = (EIBServerStatus)Show(typeof(EIBServerStatus), args[0]);
			ClientsList clients = (ClientsList)Show(typeof(ClientsList), args[1]);
			// The null check prints zero clients when Clients_list is null.
			Console.WriteLine("clients: " + (clients.Clients_list == null ? 0 : clients.Clients_list.Count));
			CGenericServerWrapper server = new CGenericServerWrapper();
			// The next line reports the outcome through IsConnected, not through Connect's return
			// value.
			server.Connect(args[2], status.Listen_port);
			Console.WriteLine("connected: " + server.IsConnected());
			server.Dispose();
			Console.WriteLine("connected: " + server.IsConnected());
			return 0;
		}

		/// <summary>
		/// Deserializes the file at path as type and writes it back to the console as XML, so the
		/// output shows what the serializer kept, then returns the object for the caller to cast.
		/// </summary>
		private static object Show(Type type, string path)
		{
			XmlSerializer serializer = new XmlSerializer(type);
			object value;
			using (FileStream file = File.OpenRead(path))
				value = serializer.Deserialize(file);
			serializer.Serialize(Console.Out, value);
			Console.WriteLine();
			return value;
		}
	}
}
