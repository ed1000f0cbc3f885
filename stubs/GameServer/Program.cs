// Stand-in for the game's servers: starts them and runs until stopped (Ctrl+C).
using System;
using System.Threading;

namespace GameServer
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			using (var server = new Server())
			{
				server.Start();
				Console.WriteLine("GameServer=> http://{0}:{1} (game), :{2} (map), socket {0}:{3}",
					server.host, Server.gamePort, Server.mapPort, server.socketPort);
				var stop = new ManualResetEvent(false);
				Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
				stop.WaitOne();
			}
		}
	}
}
