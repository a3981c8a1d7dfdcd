/*
 * Enumerates the connection and request states, HTTP verbs, retry causes and the protocols a
 * connection may speak.
 */
namespace BestHTTP
{
	internal enum HTTPConnectionStates
	{
		Initial = 0,
		Processing = 1,
		Redirected = 2,
		Upgraded = 3,
		WaitForProtocolShutdown = 4,
		WaitForRecycle = 5,
		Free = 6,
		AbortRequested = 7,
		TimedOut = 8,
		Closed = 9
	}

	/// <summary>
	/// Backed by byte, so each verb fits in a single byte.
	/// </summary>
	public enum HTTPMethods : byte
	{
		Get = 0,
		Head = 1,
		Post = 2,
		Put = 3,
		Delete = 4,
		Patch = 5,
		Merge = 6
	}

	public enum HTTPRequestStates
	{
		Initial = 0,
		Queued = 1,
		Processing = 2,
		Finished = 3,
		Error = 4,
		Aborted = 5,
		ConnectionTimedOut = 6,
		TimedOut = 7
	}

	internal enum RetryCauses
	{
		None = 0,
		Reconnect = 1,
		Authenticate = 2,
		ProxyAuthenticate = 3
	}

	public enum SupportedProtocols
	{
		Unknown = 0,
		HTTP = 1,
		WebSocket = 2,
		ServerSentEvents = 3
	}
}
