// Stand-in for BestHTTP.JSON.Json (outside library, not rebuilt): decodes over Newtonsoft into
// Dictionary<string, object>, List<object>, double, string, bool or null; null on bad input.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BestHTTP.JSON
{
	public static class Json
	{
		public static object Decode(string json)
		{
			try
			{
				using (var reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None })
					return Plain(JToken.ReadFrom(reader));
			}
			catch (Exception)
			{
				return null;
			}
		}

		static object Plain(JToken t)
		{
			switch (t.Type)
			{
				case JTokenType.Object:
					var d = new Dictionary<string, object>();
					foreach (JProperty p in ((JObject)t).Properties()) d[p.Name] = Plain(p.Value);
					return d;
				case JTokenType.Array:
					var l = new List<object>();
					foreach (JToken e in (JArray)t) l.Add(Plain(e));
					return l;
				case JTokenType.Integer:
				case JTokenType.Float:
					return t.Value<double>();
				default:
					return ((JValue)t).Value;
			}
		}
	}
}
