/*
 * Callback signatures an EventSource raises for errors, messages, named events, general notices,
 * retry decisions and state changes; the source is always the first argument.
 */
namespace BestHTTP.ServerSentEvents
{
	public delegate void OnErrorDelegate(EventSource eventSource, string error);

	public delegate void OnEventDelegate(EventSource eventSource, Message message);

	public delegate void OnGeneralEventDelegate(EventSource eventSource);

	public delegate void OnMessageDelegate(EventSource eventSource, Message message);

	/// <summary>
	/// Returns a bool to its caller, unlike the other callbacks here.
	/// </summary>
	public delegate bool OnRetryDelegate(EventSource eventSource);

	public delegate void OnStateChangedDelegate(EventSource eventSource, States oldState, States newState);
}
