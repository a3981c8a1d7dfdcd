// Stand-in for the Facebook SDK (outside service, not rebuilt): initialises; a login signs in the user the host
// names (FB.HostUser) and otherwise answers cancelled; a graph call answers an error. Callbacks run on the frame
// loop. Like a process, a run of the engine (Host.Reset) starts uninitialised and logged out.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void InitDelegate();

	public delegate void HideUnityDelegate(bool isUnityShown);

	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public enum HttpMethod { GET }

	public interface IResult
	{
		string Error { get; }
		bool Cancelled { get; }
		string RawResult { get; }
	}

	public interface ILoginResult : IResult { }

	public interface IShareResult : IResult { }

	public interface IGraphResult : IResult
	{
		IDictionary<string, object> ResultDictionary { get; }
	}

	class Result : ILoginResult, IShareResult, IGraphResult
	{
		public string Error { get; set; }
		public bool Cancelled { get; set; }
		public string RawResult { get; set; }
		public IDictionary<string, object> ResultDictionary { get; set; }
	}

	public class AccessToken
	{
		internal static AccessToken s_current;
		internal static int s_run = -1;

		public static AccessToken CurrentAccessToken { get { return s_run == Host.s_runs ? s_current : null; } }
		public string UserId { get; internal set; }
		public IEnumerable<string> Permissions { get; internal set; }
	}

	public static class FB
	{
		static int s_initRun = -1;

		// The host's call (not an SDK API): the Facebook user a login signs in; null: nobody.
		public static string HostUser;

		public static bool IsInitialized { get { return s_initRun == Host.s_runs; } }
		public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

		public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
		{
			Host.Post(() =>
			{
				s_initRun = Host.s_runs;
				if (onInitComplete != null) onInitComplete();
			});
		}

		public static void ActivateApp()
		{
		}

		public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			string user = HostUser;
			if (user == null)
			{
				Answer(callback, new Result { Cancelled = true, RawResult = string.Empty });
				return;
			}
			Host.Post(() =>
			{
				AccessToken.s_current = new AccessToken { UserId = user, Permissions = new List<string>(permissions) };
				AccessToken.s_run = Host.s_runs;
				if (callback != null) callback(new Result { RawResult = "{\"user_id\":\"" + user + "\"}" });
			});
		}

		public static void LogInWithPublishPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			Answer(callback, new Result { Cancelled = true, RawResult = string.Empty });
		}

		public static void LogOut()
		{
			AccessToken.s_current = null;
		}

		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
		{
			Answer(callback, new Result { Error = "Not logged in", RawResult = string.Empty });
		}

		public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, FacebookDelegate<IShareResult> callback)
		{
			Answer(callback, new Result { Cancelled = true, RawResult = string.Empty });
		}

		static void Answer<T>(FacebookDelegate<T> callback, Result r) where T : IResult
		{
			if (callback != null) Host.Post(() => callback((T)(IResult)r));
		}
	}
}

namespace Facebook.Unity.Settings
{
	public class FacebookSettings : UnityEngine.ScriptableObject { }
}
