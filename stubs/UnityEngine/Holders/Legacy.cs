// Stand-in for UnityEngine's IMGUI (GUI, GUISkin, GUIStyle, GUIStyleState, TextAnchor) and legacy WWW/WWWForm (Unity engine, not rebuilt here). Nothing is drawn or sent.
using System;
using System.Collections.Generic;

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
		public void AddField(string fieldName, string value) { }
		public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType) { }
	}

	// Done at once, with an error: no request is made.
	public class WWW : CustomYieldInstruction, IDisposable
	{
		public WWW(string url) { }
		public WWW(string url, WWWForm form) { }
		public override bool keepWaiting => false;
		public bool isDone => true;
		public float uploadProgress => 0f;
		public string error => "WWW is not supported here";
		public Texture2D texture => null;
		public void Dispose() { }
	}
}
