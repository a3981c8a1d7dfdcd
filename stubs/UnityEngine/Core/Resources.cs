// Stand-in for UnityEngine.Resources and TextAsset (Unity engine, not rebuilt here). The Resources folder is
// AppContext.BaseDirectory/Resources: a text asset is any file there whose name without extension matches the path;
// a prefab is <path>.prefab.txt (a blank template object where there is none); art (Sprite, AudioClip...) is a blank
// placeholder named after the path. Each path loads once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();

		internal static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }
		static string DescFile(string path) { return Path.Combine(Root, path + ".prefab.txt"); }

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		public static Object Load(string path, Type systemTypeInstance)
		{
			Type t = systemTypeInstance;
			if (t == typeof(Object)) return File.Exists(DescFile(path)) ? Template(path) : Text(path);
			if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
			{
				GameObject g = Template(path);
				return t == typeof(GameObject) ? g : g.GetComponent(t);
			}
			if (t == typeof(TextAsset)) return Text(path);
			if (t.IsAbstract || !typeof(Object).IsAssignableFrom(t)) return null;
			string key = path + "|" + t.FullName;
			if (!s_cache.TryGetValue(key, out Object a))
			{
				a = (Object)Activator.CreateInstance(t, true);
				a.m_name = Path.GetFileName(path);
				s_cache[key] = a;
			}
			return a;
		}

		public static T[] LoadAll<T>(string path) where T : Object
		{
			T o = Load<T>(path);
			return o != null ? new T[] { o } : new T[0];
		}

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { m_done = true }; }

		// A prefab is a template: it never wakes, and Instantiate copies it into the scene.
		static GameObject Template(string path)
		{
			string key = path + "|prefab", name = Path.GetFileName(path);
			if (s_cache.TryGetValue(key, out Object o)) return (GameObject)o;
			GameObject root = null;
			if (File.Exists(DescFile(path))) CoreDescription.Build(DescFile(path), null, true, r => { root = r; s_cache[key] = r; });
			if (root == null) s_cache[key] = root = new GameObject(name, null, true, false);
			root.m_name = name;
			return root;
		}

		static TextAsset Text(string path)
		{
			string key = path + "|text", name = Path.GetFileName(path);
			if (s_cache.TryGetValue(key, out Object o)) return (TextAsset)o;
			string dir = Path.Combine(Root, Path.GetDirectoryName(path) ?? "");
			if (!Directory.Exists(dir)) return null;
			foreach (string f in Directory.GetFiles(dir).OrderBy(x => x, StringComparer.Ordinal))
				if (Path.GetFileNameWithoutExtension(f) == name && !f.EndsWith(".prefab.txt") && !f.EndsWith(".scene.txt"))
				{
					TextAsset a = new TextAsset { m_bytes = File.ReadAllBytes(f), m_name = name };
					s_cache[key] = a;
					return a;
				}
			return null;
		}

		internal static void Clear()
		{
			foreach (Object o in s_cache.Values)
			{
				if (o is GameObject g) foreach (GameObject x in Host.Subtree(g, new List<GameObject>())) { x.m_destroyed = true; foreach (Component c in x.m_components) c.m_destroyed = true; }
				o.m_destroyed = true;
			}
			s_cache.Clear();
		}
	}

	public class TextAsset : Object
	{
		internal byte[] m_bytes = new byte[0];
		string m_text;

		public string text
		{
			get
			{
				if (m_text == null) using (StreamReader r = new StreamReader(new MemoryStream(m_bytes), Encoding.UTF8, true)) m_text = r.ReadToEnd();
				return m_text;
			}
		}
	}
}
