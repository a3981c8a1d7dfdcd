/*
 * A Text component that localizes itself. In play mode it replaces its content once at Awake with
 * the literal for key_label, filling the "[key]" placeholder with value, then adds prefix and
 * suffix and applies a case rule. SetKeyLabel repeats this for a new key.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;


public class TextRenmetra : Text {

	public enum TextFormat {
		Normal,
		UpperCase,
		LowerCase,
		Capitalize,
		UpperCaseFirst
	}

	bool parsed = false;
	public TextFormat format = TextFormat.Normal;
	public string key_label;
	public bool localizeText = true;
	public string prefix = string.Empty;
	public string sufix = string.Empty;
	public string key = string.Empty;
	public string value = string.Empty;

	protected override void Awake () {
		base.Awake();
		// Runs only in play mode, so editing the scene keeps the serialized text.
		if (Application.isPlaying) {
			if (parsed) {
				return;
			}

			parsed = true;

			if (localizeText)
				ReplaceLiteral();
		}
	}

	public void SetKeyLabel(string _key_label) {
		key_label = _key_label;
		if (localizeText)
			ReplaceLiteral();
	}

	void ReplaceLiteral () {
		if (key == null) {
			key = text;
		}

		if (value == null) {
			value = text;
		}

		// The lookup key is key_label, not the current text; an unknown key comes back unchanged.
		text = prefix + LocaleManager.getLiteral(key_label, key, value) + sufix;

		switch (format) {
		case TextFormat.UpperCase:
			text = text.ToUpperInvariant();
			break;
		case TextFormat.LowerCase:
			text = text.ToLowerInvariant();
			break;
		case TextFormat.Capitalize:
			text = text.ToLowerInvariant();
			text = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text);
			break;
		case TextFormat.UpperCaseFirst:
			if (text.Length > 0) {
				text = text.ToLowerInvariant();
				string firstChar = text.Substring(0, 1).ToUpperInvariant();
				text = firstChar + text.Substring(1);
			}
			break;
		default:
			break;
		}
	}


	public void SetMoney(float num) {
		// Skips lookup and case rules; formatMoney floors to whole units and groups thousands, so
		// 1234567.8 shows as "1,234,567" with a "," separator.
		key_label = LocaleManager.formatMoney (num);
		text = key_label;
	}
}
