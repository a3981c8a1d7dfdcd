// Stand-in for Google Play Games (outside service, not rebuilt): activating changes nothing; sign-in goes
// through UnityEngine.Social, which answers not signed in.
namespace GooglePlayGames
{
	public static class PlayGamesPlatform
	{
		public static void Activate()
		{
		}
	}
}
