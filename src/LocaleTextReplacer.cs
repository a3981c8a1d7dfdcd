/*
 * Localizes a UI label once, when its object wakes. The text already in the label is used as the
 * lookup key, and one bracketed placeholder in the translation is filled. Prefix and suffix are
 * then attached, and a case rule is applied to the combined string.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public class LocaleTextReplacer : MonoBehaviour {
	public enum TextFormat {
		Normal,
		UpperCase,
		LowerCase,
		Capitalize,
		UpperCaseFirst
	}

	bool parsed = false;
	public TextFormat format = TextFormat.Normal;
	public string prefix = string.Empty;
	public string sufix = string.Empty;
	public string key = string.Empty;
	public string value = string.Empty;

	void Awake () {
		// The flag stops a second pass, which would use the already translated text as a lookup
		// key.
		if (parsed) {
			return;
		}

		parsed = true;

		ReplaceLiteral();
	}

	void ReplaceLiteral() {
		// A TextMeshPro component takes precedence; the legacy Text is used only when there is
		// none.
		var tmp = gameObject.GetComponent<TMPro.TextMeshProUGUI>();
		if (tmp != null) {
			tmp.text = getTranslatedText(tmp.text);
		} else {
			var txt = gameObject.GetComponent<Text>();
			if (txt != null) {
				txt.text = getTranslatedText(txt.text);
			}
		}
	}

	private string getTranslatedText(string stext) {
		if (key == null) {
			key = stext;
		}

		if (value == null) {
			value = stext;
		}

		// The key field names the "[key]" placeholder and value replaces it; if key contains ':',
		// value is resolved as a var:, key: or name: reference instead.
		stext = prefix + LocaleManager.getLiteral(stext, key, value) + sufix;

		switch (format) {
			case TextFormat.UpperCase:
				stext = stext.ToUpperInvariant();
				break;
			case TextFormat.LowerCase:
				stext = stext.ToLowerInvariant();
				break;
			case TextFormat.Capitalize:
				stext = stext.ToLowerInvariant();
				// Lowercasing first matters because ToTitleCase leaves all-uppercase words as they
				// are.
				stext = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(stext);
				break;
			case TextFormat.UpperCaseFirst:
				if (stext.Length > 0) {
					stext = stext.ToLowerInvariant();
					string firstChar = stext.Substring(0, 1).ToUpperInvariant();
					stext = firstChar + stext.Substring(1);
				}
				break;
			default:
				break;
		}
		return stext;
	}

	public static string GetGameObjectPath(GameObject obj) {
		string path = "/" + obj.name;
		while (obj.transform.parent != null)
		{
			obj = obj.transform.parent.gameObject;
			path = "/" + obj.name + path;
		}
		return path;
	}
}
