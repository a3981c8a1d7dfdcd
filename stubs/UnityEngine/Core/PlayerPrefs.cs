// Stand-in for UnityEngine.PlayerPrefs (Unity engine, not rebuilt here): typed values by key, kept in
// <persistentDataPath>/playerprefs.json, read on first use and written by Save (and on quit).
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> s_data;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); } }

		/// <summary>
		/// The stub makes no main-thread check before reading or writing values, unlike Unity,
		/// which throws when PlayerPrefs is used from any other thread.
		/// </summary>
		static Dictionary<string, object> Data
		{
			get
			{
				if (s_data != null) return s_data;
				s_data = new Dictionary<string, object>();
				if (File.Exists(FilePath))
					foreach (JProperty p in JObject.Parse(File.ReadAllText(FilePath)).Properties())
						s_data[p.Name] = p.Value.Type == JTokenType.Integer ? (int)p.Value : p.Value.Type == JTokenType.Float ? (float)p.Value : (object)(string)p.Value;
				return s_data;
			}
		}

		public static int GetInt(string key, int defaultValue = 0) { return Data.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { return Data.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return Data.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { Data[key] = value; }
		public static void SetFloat(string key, float value) { Data[key] = value; }
		public static void SetString(string key, string value) { Data[key] = value; }
		public static bool HasKey(string key) { return Data.ContainsKey(key); }
		public static void DeleteKey(string key) { Data.Remove(key); }

		public static void Save()
		{
			JObject o = new JObject();
			foreach (var kv in Data) o[kv.Key] = JToken.FromObject(kv.Value);
			File.WriteAllText(FilePath, o.ToString());
		}

		// Unsaved values are lost, as when a process ends without saving.
		internal static void Unload() { s_data = null; }
	}
}
