// Stand-in for TextMesh Pro's UI text (TMPro), not rebuilt here: a text-holding graphic, nothing is drawn.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
	public class TextMeshProUGUI : Graphic
	{
		public string text = "";
		public Material fontSharedMaterial;
		const float FontSize = 36f;

		public void SetText(string sourceText) { text = sourceText; }

		// Rough size: a glyph is about half the font size wide, lines wrap at width (0 = no wrap).
		public Vector2 GetPreferredValues(string text, float width, float height)
		{
			float glyph = FontSize * 0.5f, line = FontSize * 1.2f, w = 0f, max = 0f;
			int lines = 1;
			foreach (char c in text ?? "") {
				if (c == '\n' || (width > 0f && w + glyph > width)) { lines++; max = Mathf.Max(max, w); w = 0f; if (c == '\n') continue; }
				w += glyph;
			}
			return new Vector2(Mathf.Max(max, w), lines * line);
		}
	}
}
