// Stand-in for BestHTTP types that the first commit's copied BestHTTP files and WebSocketController name
// only as types (outside library, not rebuilt): nothing is created from them.
namespace BestHTTP
{
	internal class ConnectionBase { }
}

namespace BestHTTP.SignalR
{
	public sealed class Connection { }
}

namespace BestHTTP.ServerSentEvents
{
	public sealed class EventSource { }

	public sealed class Message { }
}

namespace BestHTTP.WebSocket
{
	public sealed class WebSocket { }
}
