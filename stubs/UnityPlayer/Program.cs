// The start, standing in for the Unity player: runs the game in real time and takes one command a
// line from a file (the first argument) or from standard input, until the input ends or `quit`.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;

namespace UnityPlayer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
			var lines = new BlockingCollection<string>();
			new Thread(() => {
				string line;
				while ((line = input.ReadLine()) != null)
					lines.Add(line);
				lines.CompleteAdding();
			}) { IsBackground = true }.Start();

			var player = new Player(Console.Out);
			player.Start();
			while (!lines.IsCompleted && !UnityEngine.Host.quitRequested)
			{
				string line;
				if (lines.TryTake(out line, Player.frameMilliseconds))
				{
					if (!player.Run(line))
						break;
				}
				player.Frame();
			}
			player.Stop();
			return 0;
		}
	}
}
