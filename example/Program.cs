// The start: plays the Unity host's part over the stand-ins in stubs/. It starts the game server
// stand-in on loopback, points the game and its WWW requests at it (PETGAME_SERVER, PETGAME_WWW),
// loads scene 0 through the stand-in engine, runs frames for the simulated seconds given on the command
// line, then quits as Unity does (OnApplicationQuit). Where the game waits for the player, it answers as
// a player would: a nickname when asked for one, and the first pet offered.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
	static int Main(string[] args)
	{
		float seconds = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 60f;
		using (var server = new GameServer.Server(0))
		{
			// The server's accounts are kept beside the game's data, so a second run finds the same player.
			server.StateFile = System.IO.Path.Combine(Application.persistentDataPath, "server-standin.json");
			server.Start();
			Environment.SetEnvironmentVariable("PETGAME_SERVER", server.BaseUrl);
			Environment.SetEnvironmentVariable("PETGAME_WWW", server.BaseUrl);
			Console.WriteLine("[example] data folder: " + Application.persistentDataPath);
			Console.WriteLine("[example] game server stand-in: " + server.BaseUrl);
			Host.Start(TSScenes.PreSplashScreen.name);
			for (float t = 0; t < seconds; t += Host.FrameStep)
			{
				Host.Frame();
				Play();
			}
			var pet = DB.DAO.characters.currentChar;
			var account = DB.DAO.accounts.userAccount;
			Console.WriteLine("[example] after " + seconds + " s: scene " + SceneManager.GetActiveScene().name
				+ (account != null ? ", player " + account.nickname + " (money " + account.money + ", hmoney " + account.hmoney + ")" : ", no player")
				+ (pet != null ? ", pet " + pet.id + " at stage " + pet.stage : ", no pet"));
			Host.Quit();
		}
		return 0;
	}

	static UISelectTubi choosing;
	static bool chosen;

	static void Play()
	{
		UIAlertText prompt = UISplashScreen.m_instance != null ? UISplashScreen.m_instance.inputWindow : null;
		if (prompt != null && prompt.gameObject.activeInHierarchy)
		{
			prompt.GetComponentInChildren<InputField>(true).text = "Player";
			prompt.OnButtonAccept();
			Console.WriteLine("[example] nickname given: Player");
		}
		UISelectTubi select = UnityEngine.Object.FindObjectOfType<UISelectTubi>();
		if (select != choosing)
		{
			choosing = select;
			chosen = false;
			if (select != null)
				UnityEngine.Object.FindObjectOfType<UISelectTubiBox>().OnClick();
		}
		else if (select != null && !chosen)
		{
			chosen = true;
			select.OnCreateTubi();
			Console.WriteLine("[example] first pet chosen");
		}
	}
}
