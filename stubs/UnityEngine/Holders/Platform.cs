// Stand-in for UnityEngine's platform API: SystemInfo, QualitySettings, RenderSettings, CrashReport, AndroidJavaObject/Class, Social, the platform enums,
// and the namespaces UnityEngine.Rendering/.SocialPlatforms/.Assertions/.Internal/.Android/.Networking (Unity engine, not rebuilt here).
using System;
using System.IO;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXPlayer, IPhonePlayer, Android }

	public enum SystemLanguage { Basque, Catalan, Czech, English, French, German, Italian, Japanese, Polish, Portuguese, Russian, Spanish, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional }

	public enum LogType { Error, Warning, Log, Exception }

	public enum ThreadPriority { Low, BelowNormal }

	public enum DeviceType { Handheld }

	public static class SystemInfo
	{
		public static DeviceType deviceType => DeviceType.Handheld;
		public static string deviceModel => "Stand-in";
		public static string deviceName => "stand-in";
		public static string operatingSystem => System.Runtime.InteropServices.RuntimeInformation.OSDescription;
		public static string graphicsDeviceName => "none";
		public static string graphicsDeviceVersion => "none";
		public static int graphicsMemorySize => 0;
		public static string processorType => System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture.ToString();
		public static int systemMemorySize => 4096;

		// A GUID kept in the data folder, so a fresh data folder is a new device.
		public static string deviceUniqueIdentifier
		{
			get
			{
				string file = Path.Combine(Application.persistentDataPath, "device_id");
				if (File.Exists(file)) return File.ReadAllText(file).Trim();
				string id = Guid.NewGuid().ToString("N");
				Directory.CreateDirectory(Application.persistentDataPath);
				File.WriteAllText(file, id);
				return id;
			}
		}
	}

	public static class QualitySettings
	{
		static int level;
		public static string[] names => new[] { "normal", "low" };
		public static int GetQualityLevel() => level;
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) => level = index;
	}

	public static class RenderSettings
	{
		public static Rendering.AmbientMode ambientMode { get; set; }
		public static Color ambientLight { get; set; }
		public static float ambientIntensity { get; set; } = 1f;
	}

	// No crash reports exist here.
	public sealed class CrashReport
	{
		public string text;
		public static CrashReport lastReport => null;
		public static CrashReport[] reports => new CrashReport[0];
	}

	// Outside Android: a static field answers its name (a Java object for an object field), a call that answers an
	// object answers the object itself (as an intent's builder calls do) and keeps its "putExtra" pairs; any other call
	// answers the default value. The intents passed to "startActivity" are kept in StartedActivities.
	public class AndroidJavaObject : IDisposable
	{
		public static readonly System.Collections.Generic.List<AndroidJavaObject> StartedActivities = new System.Collections.Generic.List<AndroidJavaObject>();
		public readonly System.Collections.Generic.Dictionary<string, object> Extras = new System.Collections.Generic.Dictionary<string, object>();

		public AndroidJavaObject(string className, params object[] args) { }
		public T Call<T>(string methodName, params object[] args)
		{
			if (methodName == "putExtra" && args.Length == 2) Extras[(string)args[0]] = args[1];
			return this is T t ? t : default;
		}
		public void Call(string methodName, params object[] args) { if (methodName == "startActivity") StartedActivities.Add((AndroidJavaObject)args[0]); }
		public T GetStatic<T>(string fieldName) => typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(fieldName) : fieldName is T t ? t : default;
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	// The social platform: Google Play Games once activated in this run (it signs in the user its host names), else none.
	public static class Social
	{
		public static ILocalUser localUser { get; } = new LocalUser();

		class LocalUser : ILocalUser
		{
			string user;
			int run = -1;
			public string id => authenticated ? user : "0";
			public bool authenticated => user != null && run == Host.s_runs;
			public void Authenticate(Action<bool> callback)
			{
				if (GooglePlayGames.PlayGamesPlatform.s_activeRun == Host.s_runs && GooglePlayGames.PlayGamesPlatform.HostUser != null)
				{
					user = GooglePlayGames.PlayGamesPlatform.HostUser;
					run = Host.s_runs;
				}
				callback?.Invoke(authenticated);
			}
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface IUserProfile
	{
		string id { get; }
	}

	public interface ILocalUser : IUserProfile
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine.Rendering
{
	public enum AmbientMode { Skybox, Flat }
}

// The src files import these namespaces without using a type from them; a namespace needs one type to exist.
namespace UnityEngine.Assertions { internal static class NamespacePlaceholder { } }
namespace UnityEngine.Internal { internal static class NamespacePlaceholder { } }
namespace UnityEngine.Android { internal static class NamespacePlaceholder { } }
namespace UnityEngine.Networking { internal static class NamespacePlaceholder { } }
