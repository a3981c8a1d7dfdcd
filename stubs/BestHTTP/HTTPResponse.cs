// Stand-in for BestHTTP's HTTPResponse (outside HTTP library, not rebuilt): status, body text and
// headers under lower-cased names.
using System.Collections.Generic;
using System.Net.Http;
using System.Text;

namespace BestHTTP
{
	public class HTTPResponse
	{
		public int StatusCode { get; private set; }
		public string Message { get; private set; }
		public string DataAsText { get; private set; }
		public Dictionary<string, List<string>> Headers { get; private set; }

		internal HTTPResponse(HttpResponseMessage r, byte[] data)
		{
			StatusCode = (int)r.StatusCode;
			Message = r.ReasonPhrase;
			DataAsText = Encoding.UTF8.GetString(data);
			Headers = new Dictionary<string, List<string>>();
			foreach (var h in r.Headers.NonValidated) Add(h.Key, h.Value);
			foreach (var h in r.Content.Headers.NonValidated) Add(h.Key, h.Value);
		}

		void Add(string name, IEnumerable<string> values)
		{
			name = name.ToLowerInvariant();
			if (!Headers.TryGetValue(name, out List<string> list)) Headers[name] = list = new List<string>();
			list.AddRange(values);
		}
	}
}
