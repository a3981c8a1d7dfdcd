// Stand-in for BestHTTP's HTTPRequest (outside HTTP library, not rebuilt): sends over System.Net.Http and
// hands the answer to the frame loop. With PETGAME_SERVER set, requests to the game server's host
// (PETGAME_SERVER_HOST, default the host of ServerController.URL) go to that base URL, path and query kept.
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace BestHTTP
{
	public class HTTPRequest
	{
		static HttpClient client;

		readonly HTTPMethods method;
		readonly OnRequestFinishedDelegate callback;

		public Uri Uri { get; set; }
		public byte[] RawData { get; set; }
		public TimeSpan Timeout { get; set; }
		public object Tag { get; set; }
		public HTTPRequestStates State { get; private set; }
		public Exception Exception { get; private set; }

		public HTTPRequest(Uri uri, HTTPMethods methodType, OnRequestFinishedDelegate callback)
		{
			Uri = uri;
			method = methodType;
			this.callback = callback;
			Timeout = HTTPManager.RequestTimeout;
		}

		public void Send()
		{
			State = HTTPRequestStates.Processing;
			Exception = null;
			// The duel's long-poll (ws://) is answered at once by the server stand-in, so it is awaited like the rest.
			UnityEngine.Host.WorkStarted();
			_ = Run();
		}

		async Task Run()
		{
			HTTPResponse resp = null;
			Exception error = null;
			HTTPRequestStates state;
			using (var cts = new CancellationTokenSource(Timeout))
			{
				try
				{
					using var msg = new HttpRequestMessage(new HttpMethod(method.ToString().ToUpperInvariant()), WireUri(Uri));
					if (RawData != null) msg.Content = new ByteArrayContent(RawData);
					using (HttpResponseMessage r = await Client.SendAsync(msg, cts.Token))
						resp = new HTTPResponse(r, await r.Content.ReadAsByteArrayAsync(cts.Token));
					state = HTTPRequestStates.Finished;
				}
				catch (OperationCanceledException e) when (cts.IsCancellationRequested)
				{
					error = e;
					state = HTTPRequestStates.TimedOut;
				}
				catch (Exception e)
				{
					error = e;
					state = HTTPRequestStates.Error;
				}
			}
			Action done = () =>
			{
				State = state;
				Exception = error;
				if (callback != null) callback(this, resp);
			};
			UnityEngine.Host.WorkDone(done);
		}

		static HttpClient Client
		{
			get
			{
				return client ??= new HttpClient(new SocketsHttpHandler
				{
					UseProxy = false,
					UseCookies = HTTPManager.IsCookiesEnabled,
					MaxConnectionsPerServer = Math.Max(1, (int)HTTPManager.MaxConnectionPerServer)
				}) { Timeout = System.Threading.Timeout.InfiniteTimeSpan };
			}
		}

		// ws:// is the duel long-poll's plain HTTP.
		static Uri WireUri(Uri uri)
		{
			string server = Environment.GetEnvironmentVariable("PETGAME_SERVER");
			string host = Environment.GetEnvironmentVariable("PETGAME_SERVER_HOST");
			if (string.IsNullOrEmpty(host)) host = "game-server.example";
			if (!string.IsNullOrEmpty(server) && string.Equals(uri.Host, host, StringComparison.OrdinalIgnoreCase))
				return new Uri(server.TrimEnd('/') + uri.PathAndQuery);
			if (uri.Scheme == "ws" || uri.Scheme == "wss")
				return new UriBuilder(uri) { Scheme = uri.Scheme == "ws" ? "http" : "https" }.Uri;
			return uri;
		}
	}
}
