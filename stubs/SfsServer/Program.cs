// Stand-in for the game server process: runs GameServer on 127.0.0.1 until stopped. Arguments: [--config server.ini] [--port N]
using System;
using System.IO;
using System.Threading;

namespace SfsServer
{
	/// <summary>
	/// Parses argument pairs, reads the config file, starts GameServer, then sleeps forever.
	/// </summary>
	class Program
	{
		static int Main(string[] args)
		{
			string config = Path.Combine(AppContext.BaseDirectory, "server.ini");
			int port = -1;
			for (int i = 0; i < args.Length; i += 2)
			{
				if (i + 1 < args.Length && args[i] == "--config") config = args[i + 1];
				else if (i + 1 < args.Length && args[i] == "--port") port = int.Parse(args[i + 1]);
				else { Console.Error.WriteLine("usage: SfsServer [--config server.ini] [--port N]"); return 2; }
			}
			GameServer server = new GameServer(File.ReadAllText(config), port);
			server.Log = s => Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + s);
			server.Start();
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
