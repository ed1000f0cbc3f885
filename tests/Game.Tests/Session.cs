using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class TestProcess
{
	/// <summary>
	/// The engine stand-in keeps the data folder it first reads; the game code that runs in the test
	/// process (the server stand-in's, the in-process player's) gets a fresh one of its own.
	/// </summary>
	[System.Runtime.CompilerServices.ModuleInitializer]
	internal static void FreshDataFolder()
	{
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Directory.CreateTempSubdirectory("game-").FullName);
	}
}

/// <summary>
/// One run of the game as a person runs it: the player (stubs/UnityPlayer) in its own process, fed
/// typed lines, against the server stand-in that the test starts in this process.
/// </summary>
public sealed class Session : IDisposable
{
	readonly Process process;
	readonly StringBuilder output = new StringBuilder();
	public readonly string dataPath;

	public Session(string dataPath = null)
	{
		this.dataPath = dataPath ?? Directory.CreateTempSubdirectory("game-").FullName;
		var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "UnityPlayer.dll")) {
			RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
		start.Environment["UNITY_PERSISTENT_DATA_PATH"] = this.dataPath;
		start.Environment["UNITY_LOCATION"] = "25.04,121.5";
		process = Process.Start(start);
		DataReceivedEventHandler keep = (sender, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
		process.OutputDataReceived += keep;
		process.ErrorDataReceived += keep;
		process.BeginOutputReadLine();
		process.BeginErrorReadLine();
	}

	public string Output { get { lock (output) return output.ToString(); } }

	public void Do(string line)
	{
		try
		{
			process.StandardInput.WriteLine(line);
			process.StandardInput.Flush();
		}
		catch (IOException e)
		{
			// The player has ended: what it printed last tells why.
			if (process.WaitForExit(10000))
				process.WaitForExit();
			throw new Xunit.Sdk.XunitException("the player has ended (" + e.Message + ")\n" + Output);
		}
	}

	/// <summary>Shows the screens until they show text; returns what they show then.</summary>
	public string Await(string text, int seconds = 20)
	{
		DateTime until = DateTime.Now.AddSeconds(seconds);
		while (DateTime.Now < until)
		{
			int from = Output.Length;
			Do("show");
			string shown;
			while (!(shown = Output.Substring(from)).Split('\n').Contains("--") && !process.HasExited && DateTime.Now < until)
				Thread.Sleep(50);
			shown = string.Join("\n", shown.Split('\n').Where(line => line.Contains("  \"") || line.Contains("  [")));
			if (shown.Contains(text))
				return shown;
			Thread.Sleep(300);
		}
		throw new Xunit.Sdk.XunitException("never shown: " + text + "\n" + Output);
	}

	/// <summary>Waits for the server stand-in's state to show what a request changed.</summary>
	public void Until(Func<bool> done, int seconds = 20)
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while (!done())
		{
			if (DateTime.Now >= end)
				throw new Xunit.Sdk.XunitException("the server's state never changed\n" + Output);
			Thread.Sleep(100);
		}
	}

	/// <summary>Shows the screens (from the anchor's text on) until they no longer show text.</summary>
	public void AwaitGone(string text, string anchor)
	{
		for (int i = 0; i < 40 && Await(anchor).Contains(text); i++)
			Thread.Sleep(250);
		Xunit.Assert.DoesNotContain(text, Await(anchor));
	}

	public void Dispose()
	{
		try
		{
			process.StandardInput.WriteLine("quit");
			process.StandardInput.Close();
		}
		catch (IOException) { }
		if (!process.WaitForExit(10000))
			process.Kill(true);
	}
}
