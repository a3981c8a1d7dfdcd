// The start: plays the Unity host's part over the stand-ins in stubs/ and no more. It starts the game
// server stand-in on loopback, points the game at it (PETGAME_SERVER), loads scene 0 through the
// stand-in engine, runs frames for the simulated seconds given on the command line, then quits as
// Unity does (OnApplicationQuit).
using System;
using System.Globalization;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		float seconds = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 120f;
		using (var server = new GameServer.Server(0))
		{
			server.Start();
			Environment.SetEnvironmentVariable("PETGAME_SERVER", server.BaseUrl);
			Console.WriteLine("[example] data folder: " + Application.persistentDataPath);
			Console.WriteLine("[example] game server stand-in: " + server.BaseUrl);
			Host.Start(TSScenes.PreSplashScreen.name);
			Host.RunSeconds(seconds);
			Console.WriteLine("[example] scene after " + seconds + " s: " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
			Host.Quit();
		}
		return 0;
	}
}
