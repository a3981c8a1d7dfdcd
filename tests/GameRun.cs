using System;
using System.Collections;
using System.IO;
using System.Reflection;
using DB;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace GameTests
{
	// What the job tests share: a data folder, the game server stand-in on loopback with the game pointed
	// at it, and the engine as a new process finds it. A second GameRun on the same folder and server is
	// the same player starting the game again.
	public sealed class GameRun : IDisposable
	{
		public readonly GameServer.Server Server;
		public readonly string Data;
		readonly bool ownServer;

		public GameRun(string data = null, GameServer.Server server = null)
		{
			Data = data ?? NewFolder();
			// Nothing of an earlier run stays in memory: the event bus has no listener, no need bubble is up, DAO
			// forgets its tables (clearDatabase also deletes the save, so it runs on a scratch folder).
			((IDictionary)typeof(GameMode_EventManager).GetField("listeners", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
			UIBocadilloIdea.isInstantiated = false;
			Environment.SetEnvironmentVariable("PETGAME_DATA", NewFolder());
			Host.Reset();
			DAO.clearDatabase();
			Environment.SetEnvironmentVariable("PETGAME_DATA", Data);
			Host.Reset();
			ownServer = server == null;
			Server = server ?? new GameServer.Server(0);
			if (ownServer) Server.Start();
			Environment.SetEnvironmentVariable("PETGAME_SERVER", Server.BaseUrl);
		}

		static string NewFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "petgame-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		public static string Scene { get { return SceneManager.GetActiveScene().name; } }

		// Scene 0, as the player starts the game.
		public void Start() { Host.Start(TSScenes.PreSplashScreen.name); }

		// The player uses a described control: the object at `path` under `screen` ("" for the screen's own object) must be
		// shown and interactable. A button is pressed, a toggle switched, an input field given `text`, a text's link
		// showing `text` tapped.
		public static void Press(Component screen, string path, string text = null)
		{
			Transform t = path.Length == 0 ? screen.transform : screen.transform.Find(path);
			Assert.True(t != null, path + " is described");
			Assert.True(t.gameObject.activeInHierarchy, path + " is shown");
			if (t.GetComponent<TMPro.TMP_TextEventHandler>() is TMPro.TMP_TextEventHandler links) { Assert.True(links.TapLink(text), path + " shows the link " + text); return; }
			Selectable s = t.GetComponent<Selectable>();
			Assert.True(s != null && s.interactable, path + " is interactable");
			if (s is Button b) b.onClick.Invoke();
			else if (s is Toggle toggle) toggle.isOn = !toggle.isOn;
			else ((InputField)s).text = text;
		}

		public bool Until(Func<bool> done, float seconds = 60f) { return Host.RunUntil(done, seconds); }

		// The house is set up (GameMode_House.Init has run to its end).
		public static bool InHouse { get { return Scene == TSScenes.House1.name && GameMode_Base.Get() is GameMode_House && GameMode_Base.Get().GameLoaded; } }

		// The splash screen's nickname prompt, while it is open.
		public static UIAlertText Prompt { get { UIAlertText w = UISplashScreen.m_instance != null ? UISplashScreen.m_instance.inputWindow : null; return w != null && w.gameObject.activeInHierarchy ? w : null; } }

		// The player types a nickname and taps Accept.
		public void GiveNickname(string nickname)
		{
			Press(Prompt, "Input", nickname);
			Press(Prompt, "AcceptButton");
		}

		// The player taps the first pet offered, then Create.
		public void ChooseFirstPet()
		{
			Press(UnityEngine.Object.FindObjectOfType<UISelectTubiBox>(), "");
			Host.Frame();
			Press(UnityEngine.Object.FindObjectOfType<UISelectTubi>(), "TubiInfo/CreateButton");
		}

		// A new player from scene 0 to the house with the egg.
		public void NewPlayer(string nickname)
		{
			Start();
			Until(() => Prompt != null);
			GiveNickname(nickname);
			Until(() => UnityEngine.Object.FindObjectOfType<UISelectTubi>() != null);
			ChooseFirstPet();
			Until(() => InHouse);
		}

		public void Dispose()
		{
			Host.Quit();
			if (ownServer) Server.Dispose();
		}
	}
}
