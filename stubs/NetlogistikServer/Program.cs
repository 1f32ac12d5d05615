// Starts the replacement of the Netlogistik web service (stubs/NetlogistikServer.cs) on 127.0.0.1
// and keeps it running until the process is ended (Ctrl+C):
//   mono NetlogistikServer.exe [data folder [user password [port]]]
// Defaults: folder "Netlogistik" in the current folder, user "mrng", password "mrng", port 8733.
using System;
using System.Threading;

namespace Netlogistik
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			string ordner = args.Length > 0 ? args[0] : "Netlogistik";
			string benutzer = args.Length > 2 ? args[1] : "mrng";
			string passwort = args.Length > 2 ? args[2] : "mrng";
			int port = args.Length > 3 ? int.Parse(args[3]) : 8733;
			var server = new NetlogistikServer(System.IO.Path.GetFullPath(ordner), benutzer, passwort, port);
			server.Start();
			Console.WriteLine("Netlogistik replacement at " + server.Adresse + ", data in " + System.IO.Path.GetFullPath(ordner));
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
