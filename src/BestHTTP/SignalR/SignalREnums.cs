/*
 * Enumerates SignalR connection and transport lifecycle states, message kinds, protocol versions
 * and the HTTP request kinds used with a connection.
 */
namespace BestHTTP.SignalR
{
	public enum ConnectionStates
	{
		Initial = 0,
		Authenticating = 1,
		Negotiating = 2,
		Connecting = 3,
		Connected = 4,
		Reconnecting = 5,
		Closed = 6
	}

	public enum MessageTypes
	{
		KeepAlive = 0,
		Data = 1,
		Multiple = 2,
		Result = 3,
		Failure = 4,
		MethodCall = 5,
		Progress = 6
	}

	public enum ProtocolVersions : byte
	{
		/// <summary>
		/// Byte-backed, with values 0 to 2 named for protocol 2.0 through 2.2.
		/// </summary>
		Protocol_2_0 = 0,
		Protocol_2_1 = 1,
		Protocol_2_2 = 2
	}

	public enum RequestTypes
	{
		Negotiate = 0,
		Connect = 1,
		Start = 2,
		Poll = 3,
		Send = 4,
		Reconnect = 5,
		Abort = 6,
		Ping = 7
	}

	public enum TransportStates
	{
		Initial = 0,
		Connecting = 1,
		Reconnecting = 2,
		Starting = 3,
		Started = 4,
		Closing = 5,
		Closed = 6
	}
}
