// Stand-in for UnityEngine's IMGUI (GUI, GUISkin, GUIStyle, GUIStyleState, TextAnchor) and legacy WWW/WWWForm (Unity engine, not rebuilt here). Nothing is drawn.
// WWW: with PETGAME_WWW set (a base URL), a request goes there, the address's path and query kept (a form is posted as
// multipart), on another thread; the frame loop waits for the answer. Unset: done at once with an error, nothing is sent.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter }

	public class GUIStyleState
	{
		public Color textColor { get; set; }
	}

	public class GUIStyle
	{
		public int fontSize { get; set; }
		public GUIStyleState normal { get; set; } = new GUIStyleState();
		public TextAnchor alignment { get; set; }
		public bool wordWrap { get; set; }
		public float lineHeight => fontSize;
	}

	public class GUISkin
	{
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
		public GUIStyle GetStyle(string styleName) { if (!styles.TryGetValue(styleName, out GUIStyle s)) styles[styleName] = s = new GUIStyle(); return s; }
	}

	public static class GUI
	{
		public static GUISkin skin { get; set; } = new GUISkin();
		public static void Label(Rect position, string text) { }
		public static void Label(Rect position, string text, GUIStyle style) { }
	}

	public class WWWForm
	{
		internal readonly MultipartFormDataContent m_content = new MultipartFormDataContent();
		public void AddField(string fieldName, string value) { m_content.Add(new StringContent(value ?? string.Empty), fieldName); }
		public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
		{
			ByteArrayContent c = new ByteArrayContent(contents);
			c.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(mimeType);
			m_content.Add(c, fieldName, fileName);
		}
	}

	public class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient s_client = new HttpClient();
		volatile bool m_done;
		string m_error;
		byte[] m_bytes = new byte[0];

		public WWW(string url) : this(url, null) { }
		public WWW(string url, WWWForm form)
		{
			string to = Environment.GetEnvironmentVariable("PETGAME_WWW");
			if (string.IsNullOrEmpty(to)) { m_error = "no network here (PETGAME_WWW unset)"; m_done = true; return; }
			Uri target = new Uri(new Uri(to), new Uri(url).PathAndQuery.TrimStart('/'));
			Host.WorkStarted();
			Task.Run(async () =>
			{
				try
				{
					using (HttpResponseMessage r = form != null ? await s_client.PostAsync(target, form.m_content) : await s_client.GetAsync(target))
					{
						m_bytes = await r.Content.ReadAsByteArrayAsync();
						if (!r.IsSuccessStatusCode) m_error = (int)r.StatusCode + " " + r.ReasonPhrase;
					}
				}
				catch (Exception e) { m_error = e.Message; }
				m_done = true;
				Host.WorkDone(() => { });
			});
		}
		public override bool keepWaiting => !m_done;
		public bool isDone => m_done;
		public float uploadProgress => m_done && m_error == null ? 1f : 0f;
		public string error => m_done ? m_error : null;
		public string text => m_done ? Encoding.UTF8.GetString(m_bytes) : string.Empty;
		public Texture2D texture => m_done && m_error == null ? new Texture2D() : null;
		public void Dispose() { }
	}
}
