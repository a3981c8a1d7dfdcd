// Stand-in for the fastJSON library's parser, not rebuilt here: Newtonsoft.Json parses into
// Dictionary<string, object> / List<object> / plain values.
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace fastJSON
{
	public static class JsonParser
	{
		public static object JsonDecode(string json, ref bool success)
		{
			success = false;
			if (string.IsNullOrEmpty(json)) return null;
			try {
				object o = Plain(JToken.Parse(json));
				success = true;
				return o;
			} catch (JsonException) {
				return null;
			}
		}

		static object Plain(JToken t)
		{
			switch (t.Type) {
			case JTokenType.Object:
				Dictionary<string, object> d = new Dictionary<string, object>();
				foreach (JProperty p in ((JObject)t).Properties()) d[p.Name] = Plain(p.Value);
				return d;
			case JTokenType.Array:
				List<object> l = new List<object>();
				foreach (JToken e in (JArray)t) l.Add(Plain(e));
				return l;
			default:
				return ((JValue)t).Value;
			}
		}
	}
}
