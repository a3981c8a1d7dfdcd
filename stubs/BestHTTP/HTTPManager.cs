// Stand-in for BestHTTP's HTTPManager (outside HTTP library, not rebuilt): the settings the game sets.
// RequestTimeout is each new request's Timeout; cookies and connections per server shape the shared client.
using System;

namespace BestHTTP
{
	public static class HTTPManager
	{
		public static byte MaxConnectionPerServer = 4;
		public static bool KeepAliveDefaultValue = true;
		public static TimeSpan RequestTimeout = TimeSpan.FromSeconds(60);
		public static bool IsCachingDisabled;
		public static bool EnablePrivateBrowsing;
		public static bool IsCookiesEnabled = true;
	}
}
