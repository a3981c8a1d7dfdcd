// Stand-in for UnityEngine.SceneManagement (Unity engine, not rebuilt here). The build list is read from
// Resources/Scenes/BuildList.txt (one scene name per line, in build order); a scene's objects come from
// Resources/Scenes/<Name>.scene.txt (see CoreDescription). Loads take effect at the end of the current frame.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single = 0, Additive = 1 }

	internal class CoreScene
	{
		public string name;
	}

	public struct Scene
	{
		readonly CoreScene m_data;
		internal Scene(CoreScene data) { m_data = data; }
		public string name { get { return m_data?.name; } }
	}

	public static class SceneManager
	{
		internal static CoreScene s_active, s_ddol;
		static readonly List<CoreScene> s_loaded = new List<CoreScene>();
		static readonly List<(string name, LoadSceneMode mode, AsyncOperation op)> s_pending = new List<(string, LoadSceneMode, AsyncOperation)>();
		static List<string> s_build;

		static SceneManager() { ResetScenes(); }

		// An empty untitled scene is active until the first load, as in a new process.
		internal static void ResetScenes()
		{
			s_loaded.Clear();
			s_pending.Clear();
			s_build = null;
			s_active = new CoreScene { name = "" };
			s_loaded.Add(s_active);
			s_ddol = new CoreScene { name = "DontDestroyOnLoad" };
		}

		static List<string> Build
		{
			get
			{
				if (s_build == null)
				{
					string f = Path.Combine(Resources.Root, "Scenes", "BuildList.txt");
					s_build = new List<string>();
					if (File.Exists(f)) foreach (string l in File.ReadAllLines(f)) if (l.Trim().Length > 0) s_build.Add(l.Trim());
				}
				return s_build;
			}
		}

		static bool InBuild(string sceneName)
		{
			if (Build.Contains(sceneName)) return true;
			Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
			return false;
		}

		public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
		public static void LoadScene(string sceneName, LoadSceneMode mode) { if (InBuild(sceneName)) s_pending.Add((sceneName, mode, null)); }

		public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
		{
			if (!InBuild(sceneName)) return null;
			AsyncOperation op = new AsyncOperation();
			s_pending.Add((sceneName, mode, op));
			return op;
		}

		public static Scene GetActiveScene() { return new Scene(s_active); }
		public static Scene GetSceneAt(int index) { return new Scene(s_loaded[index]); }
		public static Scene GetSceneByName(string name)
		{
			foreach (CoreScene s in s_loaded) if (s.name == name) return new Scene(s);
			return default(Scene);
		}

		// Loads asked for while these run wait for the next frame.
		internal static void RunPending()
		{
			for (int n = s_pending.Count; n > 0 && s_pending.Count > 0; n--)
			{
				var p = s_pending[0];
				s_pending.RemoveAt(0);
				LoadNow(p.name, p.mode, p.op);
			}
		}

		// Single: every object outside DontDestroyOnLoad is destroyed first. Then the scene is built and woken.
		internal static void LoadNow(string sceneName, LoadSceneMode mode, AsyncOperation op)
		{
			if (mode == LoadSceneMode.Single)
			{
				foreach (GameObject g in Host.s_objects.ToArray())
					if (!g.m_destroyed && g.m_transform.m_parent == null && g.m_scene != s_ddol) Host.DestroyNow(g);
				s_loaded.Clear();
				Host.s_levelLoadTime = Host.s_time;
			}
			CoreScene scene = new CoreScene { name = sceneName };
			s_loaded.Add(scene);
			if (mode == LoadSceneMode.Single) s_active = scene;
			string file = Path.Combine(Resources.Root, "Scenes", sceneName + ".scene.txt");
			if (File.Exists(file)) Host.ActivateAll(CoreDescription.Build(file, scene, false));
			else Debug.LogWarning("No scene description " + file + ": the scene is empty.");
			if (op != null) op.m_done = true;
		}
	}
}
