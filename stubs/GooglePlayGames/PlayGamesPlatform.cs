// Stand-in for Google Play Games (outside service, not rebuilt): once activated, UnityEngine.Social's local user
// signs in as the user the host names (PlayGamesPlatform.HostUser) and otherwise answers not signed in. Like a
// process, a run of the engine (Host.Reset) starts signed out.
namespace GooglePlayGames
{
	public static class PlayGamesPlatform
	{
		internal static int s_activeRun = -1;

		// The host's call (not a Google Play Games API): the Google user a sign-in signs in; null: nobody.
		public static string HostUser;

		public static void Activate()
		{
			s_activeRun = UnityEngine.Host.s_runs;
		}
	}
}
