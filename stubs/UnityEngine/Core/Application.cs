// Stand-in for UnityEngine.Application and Time (Unity engine, not rebuilt here). The clock is simulated: every
// frame of Host advances time, deltaTime and realtimeSinceStartup by Host.FrameStep.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace UnityEngine
{
	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		// Raised on the frame loop's thread only, as in Unity.
		public static event LogCallback logMessageReceived;

		// Setting PETGAME_DATA, default ~/.petgame-data; created if missing.
		public static string persistentDataPath
		{
			get
			{
				string p = Environment.GetEnvironmentVariable("PETGAME_DATA");
				if (string.IsNullOrEmpty(p)) p = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".petgame-data");
				Directory.CreateDirectory(p);
				return p;
			}
		}

		public static string version { get { return "1.16"; } }
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
		public static string productName { get { return "PetGame"; } }
		public static string companyName { get { return "DefaultCompany"; } }
		public static bool isPlaying { get { return true; } }
		public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.BelowNormal;

		// The addresses opened, in order (not a Unity API: nothing opens here, the stand-in keeps them).
		public static readonly List<string> OpenedURLs = new List<string>();

		public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); OpenedURLs.Add(url); }

		// Quits at the end of the current frame (Host.Quit).
		public static void Quit() { Host.s_quitRequested = true; }

		internal static void Raise(string condition, string stackTrace, LogType type)
		{
			if (Host.s_mainThread != 0 && Thread.CurrentThread.ManagedThreadId != Host.s_mainThread) return;
			try { logMessageReceived?.Invoke(condition, stackTrace, type); }
			catch (Exception e) { Console.WriteLine("Exception: " + e); }
		}

		internal static void ResetLog() { logMessageReceived = null; }
	}

	public static class Time
	{
		public static float time { get { return (float)Host.s_time; } }
		public static float deltaTime { get { return Host.FrameStep; } }
		public static float unscaledTime { get { return (float)Host.s_time; } }
		public static float unscaledDeltaTime { get { return Host.FrameStep; } }
		public static float realtimeSinceStartup { get { return (float)Host.s_time; } }
		public static float timeSinceLevelLoad { get { return (float)(Host.s_time - Host.s_levelLoadTime); } }
	}
}
