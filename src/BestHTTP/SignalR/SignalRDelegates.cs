/*
 * Callback signatures for a SignalR Connection: connected, closed, errors, non-hub messages and
 * state transitions, plus a hook that receives an HTTPRequest with its RequestTypes value.
 */
using BestHTTP;

namespace BestHTTP.SignalR
{
	public delegate void OnClosedDelegate(Connection connection);

	public delegate void OnConnectedDelegate(Connection connection);

	public delegate void OnErrorDelegate(Connection connection, string error);

	public delegate void OnNonHubMessageDelegate(Connection connection, object data);

	public delegate void OnPrepareRequestDelegate(Connection connection, HTTPRequest req, RequestTypes type);

	public delegate void OnStateChanged(Connection connection, ConnectionStates oldState, ConnectionStates newState);
}
