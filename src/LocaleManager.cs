using System.Collections.Generic;
using UnityEngine;
using System.Text;
using System.IO;
using System;

public class LocaleManager {
	private static string mile_separator = ",";
	private static string decimal_separator = ".";
	private static string money_symbol = "$";

	public static bool isSimbolic = false;
	public static string currentLanguage = string.Empty;
	public static bool localLanguageLoaded = false;
	public static bool isTestMode = false;
	public static bool isInitialized = false;
	public static string defaultLocalesPath = Application.persistentDataPath + "/locales.txt";
	private const string default_locale = "en";
	private static Dictionary<string, string> locale;
	public static Dictionary<string, string> temp_languages;
	public static Dictionary<string, string> available_languages = new Dictionary<string, string>();
	private static DateTime default_stating_date = DateTime.Parse("1/1/2005");
	public static string[] months = { "ENERO", "FEBRERO", "MARZO", "ABRIL", "MAYO", "JUNIO", "JULIO", "AGOSTO", "SEPTIEMBRE", "OCTUBRE", "NOVIEMBRE", "DICIEMBRE" };

	public static void loadCurrentLocale () {
		if (localLanguageLoaded)
			return;

		localLanguageLoaded = true;

		// Load locales

		TextAsset locale_version = (TextAsset)Resources.Load("locales/localesversion");
		int locales_version = int.Parse(locale_version.text);
		if (!File.Exists(defaultLocalesPath) || locales_version > PlayerPrefs.GetInt("LocalesVersion", 0)) {
			TextAsset locale_file = (TextAsset)Resources.Load("locales/locales");

			if (locale_file == null) {
				UDebug.Log("failed to load locales");
				return;
			}

			File.WriteAllText(defaultLocalesPath, locale_file.text);

			//Save local version string 
			PlayerPrefs.SetInt("LocalesVersion", locales_version);
		}

		LoadLocaleHeaders();


		temp_languages = new Dictionary<string, string>();
		string b = PlayerPrefs.GetString("LANGUAGE", string.Empty);
		b = string.Empty; //Force select language again
		if (b == string.Empty) {
			mile_separator = " ";
			decimal_separator = ".";
			isSimbolic = false;
			if (Application.systemLanguage == SystemLanguage.English) {
				loadLocale(default_locale);
			} else if (Application.systemLanguage == SystemLanguage.Spanish || Application.systemLanguage == SystemLanguage.Basque ) {
				loadLocale("es");
			} else if (Application.systemLanguage == SystemLanguage.German) {
			   loadLocale("de");
			} else if (Application.systemLanguage == SystemLanguage.Portuguese) {
				loadLocale("pt-br");
			} else if (Application.systemLanguage == SystemLanguage.French) {
				loadLocale("fr");
			} else if (Application.systemLanguage == SystemLanguage.Italian) {
				loadLocale("it");
			} else if (Application.systemLanguage == SystemLanguage.Polish) {
				loadLocale("pl");
			} else if (Application.systemLanguage == SystemLanguage.ChineseTraditional) {
				loadLocale("tw");
			}  else if (Application.systemLanguage == SystemLanguage.Russian) {
				loadLocale("ru");
			} else if (Application.systemLanguage == SystemLanguage.ChineseSimplified) {
				loadLocale("zh");
			} else if (Application.systemLanguage == SystemLanguage.Japanese) {
				loadLocale("ja");
			} else if (Application.systemLanguage == SystemLanguage.Vietnamese) {
				loadLocale("vi");
			} else if (Application.systemLanguage == SystemLanguage.Czech) {
				loadLocale("cs");
			}  else if (Application.systemLanguage == SystemLanguage.Turkish) {
				loadLocale("tr");
			} else if (Application.systemLanguage == SystemLanguage.Ukrainian) {
				loadLocale("uk");
			} else if (Application.systemLanguage == SystemLanguage.Catalan) {
				loadLocale("es");
			} else if (Application.systemLanguage == SystemLanguage.Basque) {
				loadLocale("es");
			} else {
				loadLocale(default_locale);
			}

			if (locale != null && locale.Count > 0) {
				mile_separator = getLiteral("Thousands_separator");
				decimal_separator = getLiteral("Decimal_separator");
				isSimbolic = getLiteral("Symbolic_language") == "Y";
				money_symbol = getLiteral("Money_symbol");
				PlayerPrefs.SetString("LANGUAGE", currentLanguage);
			}
		} else {
			mile_separator = " ";
			decimal_separator = ".";
			isSimbolic = false;
			loadLocale(b);
			mile_separator = getLiteral("Thousands_separator");
			decimal_separator = getLiteral("Decimal_separator");
			isSimbolic = getLiteral("Symbolic_language") == "Y";
			money_symbol = getLiteral("Money_symbol");
		}

		if (mile_separator.Length>1) {
			mile_separator = " ";
			decimal_separator = ".";
			isSimbolic = false;
			money_symbol = "$";
		}
		
		resolveCustomVars();
	#if !UDEBUG
		Tracker.trackEvent("sys", "os_language", Application.systemLanguage.ToString ());
		Tracker.trackEvent("sys", "game_language", currentLanguage);
		Tracker.trackEvent("sys", "os", Application.platform.ToString ());
		Tracker.trackEvent("sys", "os_version", SystemInfo.operatingSystem);
	#endif
	}

	public static void resolveCustomVars () {
		Dictionary<string, string> newStrings = new Dictionary<string, string>();

		foreach (var item in locale) {
			string newtext = resolveCustomVarsKey(item.Value);
			newtext = resolveCustomVarsBalanceNumber(newtext);

			if (newtext != item.Value) {
				newStrings.Add(item.Key, newtext);
			}
		}

		foreach (var item in newStrings) {
			locale[item.Key] = item.Value;
		}
	}

	public static string resolveCustomVar (string var) {
		
		UDebug.Log(var);
		string[] att = var.Split(":".ToCharArray());
		string newval = string.Empty;

		if (att[0] == "key") { //it is a key reference
			if(att.Length>1) {
				if (locale.ContainsKey(att[1])) {
					newval = locale[att[1]];
				}
			}
		} else if(att[0] == "var") {
			if (att.Length == 2) {
				//Raw
				newval = (getBalanceValue(att[1]).ToString());
			}
			else if(att.Length > 2) {
				string[] p = att[2].Split("/".ToCharArray());
				int val = getBalanceValue(att[1]);
				if (p[0] == "i") {
					newval = formatNumber(val, 0);
				} else if( p[0] == "f"){
					newval = formatNumber(val, 2);
				} else if( p[0] == "m"){
					newval = formatMoney(val);
				} else if (p[0] == "d"){
					newval = "**decide how to format dates**";
				}
			}
		} else if(att[0] == "name") {
			if(att.Length>1) {
				if(att[1] == "player") {
					var ch = DB.DAO.characters.getByid(0);
					newval = DB.DAO.characters.getByid(ch.id).name;
				}
				else if(att[1] == "pro_team") {
					newval = "//Not implemented: " + var + "//";
				} else {
					newval = "//Unknown: " + var + "//";
				}
			}
		}
		return newval;
	}

	public static string resolveCustomVarsKey (string newtext) {
		string var;
		do {
			var = findLabelInText(newtext, "[key:");

			if (var != null) {
				newtext = newtext.Replace("[key:" + var + "]", resolveCustomVar("key:" + var));
			}
		} while (var != null);

		return newtext;

	}

	public static int getBalanceValue (string name) {
		DB.Cgame_balance bal = DB.DAO.game_balance.getByid(name);
		if (bal != null) {
			return bal.value;
		}

		return 0;
	}

	public static string resolveCustomVarsName(string newtext) {
		string var;
		do {
			var = findLabelInText(newtext, "[name:");

			if (var != null) {
				newtext = newtext.Replace("[name:" + var + "]", resolveCustomVar("name:" + var));
			}
		} while (var != null);

		return newtext;

	}

	public static string resolveCustomVarsBalanceNumber(string newtext) {
		string var;
		do
		{
			var = findLabelInText(newtext, "[var:");

			if (var != null)
			{
				newtext = newtext.Replace("[var:" + var + "]", resolveCustomVar("var:" + var));
			}
		} while (var != null);

		return newtext;

	}

	public static string findLabelInText(string text, string label) {
		int first_separator = text.IndexOf(label);

		if(first_separator == -1) {
			return null;
		}

		int end_separator = text.IndexOf("]", first_separator);

		if(end_separator == -1) {
			return null;
		}

		return text.Substring(first_separator + label.Length, end_separator - first_separator - label.Length);
	}

	public static string formatTime(float time) {
		return Mathf.Round(time * 24f * 10f) / 10f + " " + getLiteral("_hora_short");
	}

	public static string formatTimeLeft(float time) {
		float d = Mathf.FloorToInt(time);
		float h = Mathf.FloorToInt(time * 24f) % 24;
		float m = Mathf.FloorToInt((time * 24f - h) * 60) % 60;

		if(d < 0f) {
			d = 0f;
		}

		if(h < 0f) {
			h = 0f;
		}

		if (m < 0f) {
			m = 0f;
		}

		var sb = new StringBuilder();
		if (d > 0f) {
			sb.Append(d).Append(" ").Append(getLiteral("_dia_short")).Append(" ");
		}

		if (h <= 9f) {
			sb.Append("0");
		}

		sb.Append(h).Append(":");

		if (m <= 9f) {
			sb.Append("0");
		}

		sb.Append(m);

		return sb.ToString();
	}

	public static string formatHoursTimeLeft(float time) {
		int s = Mathf.FloorToInt(time) % 60;
		int m = Mathf.FloorToInt(time - s) / 60;
		int h = m % 60;
		int d = Mathf.FloorToInt(m - h) / 60;

		var sb = new StringBuilder();

		if (d <= 9f) {
			sb.Append("0");
		}

		sb.Append(d).Append(":");

		if (h <= 9f) {
			sb.Append("0");
		}

		sb.Append(h).Append(":");

		if (s <= 9f) {
			sb.Append("0");
		}

		sb.Append(s);

		return sb.ToString();
	}

	public static DateTime getDateTime(float current_date) {
		int days = (int)current_date;

		current_date -= days;
		current_date *= 24f;

		int hours = (int)current_date;

		current_date -= hours;
		current_date *= 60;

		int mins = (int)current_date;

		current_date -= mins;
		current_date *= 60;

		int secs = (int)current_date;
		return default_stating_date.Add(new TimeSpan(days, hours, mins, secs));

	}

	public static string formatDate(float current_date, string format = "default") {
		int days = (int)current_date;

		current_date -= days;
		current_date *= 24f;

		int hours = (int)current_date;

		current_date -= hours;
		current_date *= 60;

		int mins = (int)current_date;

		current_date -= mins;
		current_date *= 60;

		int secs = (int)current_date;

		DateTime dt = default_stating_date.Add(new TimeSpan(days, hours, mins, secs));

		if (format == "default") {
			return getLiteral(months[dt.Month - 1]) + " " + dt.ToString("dd");
		} else {
			return dt.ToString(format);
		}

	}
	public static DateTime formatDate(int month, int year) {
		
		return default_stating_date.AddMonths (month - 1).AddYears (year);
	}

	public static float DeFormatDate(DateTime current_date) {
		return (float)current_date.Subtract(default_stating_date).TotalDays;
	}

	public static string formatMoney (float number) {
		return formatNumber(number);
	}

	public static string formatMoneyShort (float number, int decimals = 0) {
		return formatNumberShort(number, decimals);
	}

	public static string formatMoneyShortDecimals (float number, int decimals) {
		return formatNumberShort(number, decimals);
	}

	public static string formatMoneyShortDigits (float number, int decimals, int digits) {
		return formatNumberShortDigits(number, decimals, digits);
	}

	public static string formatNumber(long number) {
		string strNumber = number.ToString();
		string finalNumber = string.Empty;

		for (int i = strNumber.Length - 1; i >= 0; i--) {
			if ((strNumber.Length - i - 1) % 3 == 0 && strNumber.Length - i - 1 > 0 && strNumber[i] != '-') {
				finalNumber = mile_separator + finalNumber;
			}

			finalNumber = strNumber[i] + finalNumber;
		}

		return finalNumber;
	}

	public static string formatNumber(string num) {
		string finalNumber = string.Empty;

		for (int i = num.Length - 1; i >= 0; i--) {
			if ((num.Length - i - 1) % 3 == 0 && num.Length - i - 1 > 0 && num[i] != '-') {
				finalNumber = mile_separator + finalNumber;
			}

			finalNumber = num[i] + finalNumber;
		}

		return finalNumber;
	}

	public static string separeInParts(string num, int part_length, string separator) {
		string finalNumber = string.Empty;

		for (int i = num.Length - 1; i >= 0; i--) {
			if ((num.Length - i - 1) % part_length == 0 && num.Length - i - 1 > 0 && num[i] != '-') {
				finalNumber = separator + finalNumber;
			}

			finalNumber = num[i] + finalNumber;
		}

		return finalNumber;
	}

	public static string formatNumber (float number, int decimals = 0) {
		string decimals_mask = "0";

		for (int i = 0; i < decimals; i++) {
			if (i == 0) {
				decimals_mask = "0.0";
			}
			else {
				decimals_mask += "0";
			}
		}

		string[] parts;

		if (decimals == 0) {
			parts = Mathf.Floor(number).ToString("0").Split(".,".ToCharArray());
		}
		else {
			parts = number.ToString(decimals_mask).Split(".,".ToCharArray());
		}

		string int_string = parts[0];

		string finalNumber = string.Empty;

		for (int i = int_string.Length - 1; i >= 0; i--) {
			if ((int_string.Length - i - 1) % 3 == 0 && int_string.Length - i - 1 > 0 && int_string[i] != '-') {
				finalNumber = mile_separator + finalNumber;
			}

			finalNumber = int_string[i] + finalNumber;
		}

		if (parts.Length > 1) {
			finalNumber = finalNumber + decimal_separator + parts[1];
		}

		return finalNumber;
	}

	public static string formatNumberShort (float num, int decimals = 0) {
		if (num >= 1000000000) { //Billions
			return formatNumber(num / 1000000000, num / 1000000000 >= 100 ? 0 : decimals) + "B";
		} else if (num >= 1000000) { //Millions
			return formatNumber(num / 1000000, num / 1000000 >= 100 ? 0 : decimals) + "M";
		}

		return formatNumber(num, num >= 100 ? 0 : decimals);
	}

	public static string formatNumberShortDigits (float num, int decimals, int digits) {
		float newnum = 0;
		var post = string.Empty;
		bool isnegative = false;
		if (num < 0) {
			isnegative = true;
			num = Mathf.Abs(num);
		}
		if (num >= 1000000000) { //Billions
			newnum = num / 1000000000;
			post = "B";
			if (decimals < 3) {
				decimals = 3;
			}
		} else if (num >= 1000000) { //Millions
			newnum = num / 1000000;
			post = "M";
			if (decimals < 3) {
				decimals = 3;
			}
		}
		else {
			newnum = num;
			post = string.Empty;
		}
		string snum = formatNumber(newnum, decimals);
		int finalcount = snum.Length + post.Length;
		if (isnegative) finalcount++;
		while (finalcount > digits && decimals > 0) {
			decimals--;
			snum = formatNumber(newnum, decimals);
			finalcount = snum.Length + post.Length;
			if (isnegative) finalcount++;
		}
		if (isnegative) return "-" + snum + post;
		else return snum + post;
	}

	public static float formatNumberShortDecimals (float num) {
		if (num >= 1000000) { //Millions
			return num / 1000000 - Mathf.Floor(num / 1000000);
		} else if (num > 1000) {
			return num / 1000 - Mathf.Floor(num / 1000);
		}
		return num - Mathf.Floor(num);
	}

	public static string formatNumberShortMHz (float num, int decimals = 0) {
		if (num >= 1000) {
			return formatNumber(num / 1000, decimals) + " GHz";
		}
		return formatNumber(num, decimals) + " MHz";
	}

	static string unsuportedLocale(string locale_name) {
		return default_locale;
	}

	//TSV reader
	private static string loadTSVLocaleHeader(string path) {
		if (File.Exists(path)) {
			string source = File.ReadAllText(path); //UTF out of the box

			string[] rows = source.Split(new char[] { '\n' });
			int rcount = rows.Length;
			int key_column = 0;
			int default_column = 1;

			for (int i = 1; i < rcount; i++) {
				string[] cells = rows[i].Trim("\r\n".ToCharArray()).Split(new char[] { '\t' });
				if (cells.Length >= 2 && !string.IsNullOrEmpty(cells[key_column]) && !string.IsNullOrEmpty(cells[default_column])) {
					if (cells[key_column] == "Language_name") {
						return cells[default_column];
					}
				}
			}
		}

		return null;
	}

	private static bool loadTSVLocale(string locale_name, string text, bool additive = false ) {
		string[] rows = text.Split(new char[] { '\n' });
		UDebug.Log("Loading locale " + locale_name + " additive = " + additive);

		int r = 0;
		string[] columns = rows[r].Trim("\r\t\n".ToCharArray()).Split(new char[] { '\t' });

		//Find default locale column
		int key = -1;
		int locale_column = -1;

		for (int i = 0; i < columns.Length; i++) {
			if (columns[i].ToLower() == "key") {
				key = i;
			}
			else if (columns[i].ToLower() == locale_name.ToLower()) {
				locale_column = i;
			}
		}

		if (key == -1 || locale_column == -1) {
			return false;
		}

		if (!additive) {
			locale = new Dictionary<string, string>();
		}

		r = 1;
		for (; r < rows.Length; r++) {
			string[] cells = rows[r].Trim("\r\n".ToCharArray()).Split(new char[] { '\t' });
			if (!string.IsNullOrEmpty(cells[key])) {
				if (!additive) {
					if (!locale.ContainsKey(cells[key])) {
						locale.Add(cells[key], cells[locale_column].Replace("\\n", "\n"));
					}
				}
				else
					if (!string.IsNullOrEmpty(cells[locale_column])) {
						if (locale.ContainsKey(cells[key])) {
							locale[cells[key]] = cells[locale_column].Replace("\\n", "\n");
						} else {
							locale.Add(cells[key], cells[locale_column].Replace("\\n", "\n"));
						}
					}
			}
		}

		return true;
	}

	public static void loadLocale (string locale_name) {
		UDebug.Log("Loading locale " + locale_name);
		string source = File.ReadAllText(defaultLocalesPath); //UTF out of the box

		if (source == null) {
			UDebug.Log("failed to load locales");
			return;
		}

		if (locale_name != default_locale) {
			loadLocale(default_locale);
		}

		if (loadTSVLocale(locale_name, source, locale_name != default_locale)) {
			currentLanguage = locale_name.ToLower();
			isInitialized = true;
		} else {
			UDebug.Log("loadTSVLocale failed");
		}
	}

	public static void LoadLocaleHeaders() {
		string source = File.ReadAllText(defaultLocalesPath); //UTF out of the box

		if (source == null) {
			UDebug.Log("failed to load locales");
			return;
		}

		available_languages = new Dictionary<string, string>();

		string[] rows = source.Split(new char[] { '\n' });

		int r = 0;
		string[] keys = rows[r].Trim("\r\t\n".ToCharArray()).Split(new char[] { '\t' });

		r++;

		string[] locales = rows[r].Trim("\r\t\n".ToCharArray()).Split(new char[] { '\t' });

		for (int i = 0; i < keys.Length; i++) {
			if (keys[i].ToLower() == "key") {
				continue;
			}
			else if (keys[i].ToLower() == "version") {
				continue;
			}
			available_languages.Add(keys[i].ToLower(), locales[i].Trim());
		}
	}

	public static string GetLocalesCredits() {
		string source = File.ReadAllText(defaultLocalesPath); //UTF out of the box

		if (source == null) {
			UDebug.Log("failed to load locales");
			return string.Empty;
		}

		string[] rows = source.Split(new char[] { '\n' });

		//Find key column
		int r = 0;
		string[] keys = rows[r].Trim("\r\t\n".ToCharArray()).Split(new char[] { '\t' });

		int key = -1;

		for (int i = 0; i < keys.Length; i++) {
			if (keys[i].ToLower() == "key") {
				key = i;
			}
		}

		if (key == -1) {
			return string.Empty;
		}

		int lng_key = -1;
		int creds_key = -1;

		r = 1;
		for (; r < rows.Length; r++) {
			string[] cells = rows[r].Trim("\r\n".ToCharArray()).Split(new char[] { '\t' });
			if (!string.IsNullOrEmpty(cells[key])) {
				if (cells[key] == "Language_name") {
					lng_key = r;
				}
				else if (cells[key] == "Credits") {
					creds_key = r;
				}

				if (lng_key != -1 && creds_key != -1) {
					break;
				}
			}
		}

		if (lng_key == -1 || creds_key == -1) {
			return string.Empty;
		}
		string creds = string.Empty;

		string[] locales = rows[lng_key].Trim("\r\n".ToCharArray()).Split(new char[] { '\t' });
		string[] credits = rows[creds_key].Trim("\r\n".ToCharArray()).Split(new char[] { '\t' });

		for (int i = 0; i < keys.Length; i++) {
			if(i != key && keys[i] != "DESCRIPTION" && keys[i] != "VERSION") {
				creds += credits[i] + " (" + locales[i] + ")\n";
			}
		}

		return creds;
	}

	public static bool existsLiteral(string key) {
		if (!isInitialized) {
			loadCurrentLocale();
		}

		return locale.ContainsKey(key);
	}

	public static string getLiteral (string key, string lab1, string val1) {
		return getLiteral(key, new Dictionary<string, string> { { lab1, val1 } });
	}

	public static string getLiteral (string key, string lab1, string val1, string lab2, string val2) {
		return getLiteral(key, new Dictionary<string, string> { { lab1, val1 }, { lab2, val2 } });
	}

	public static string getLiteral (string key) {
		return getLiteral(key, (Dictionary<string, string>)null);
	}

	public static string getLiteral (string key, Dictionary<string, string> labels) {
		if (!isInitialized) {
			loadCurrentLocale();
		}

		// safety code
		if (locale == null || locale.Count < 1) {
			loadCurrentLocale();
		}

		if (locale == null || key == null || !locale.ContainsKey(key)) {
			return key;
		}

		string temp = locale[key].ToString();
		if (temp == null)
			temp = key;

		if (labels != null) {
			foreach (string k in labels.Keys) {
				if (k.IndexOf(':') >= 0) {
					if (labels[k].StartsWith("var:") || labels[k].StartsWith("key:") || labels[k].StartsWith("name:")) {
						temp = temp.Replace("[" + k + "]", resolveCustomVar(labels[k]));
					} else {
						temp = temp.Replace("[" + k + "]", "//Unknown format = " + k + "//");
					}
				} else {
					temp = temp.Replace("[" + k + "]", labels[k]);
				}
			}
		}

		temp = resolveCustomVarsName(temp);

		return temp;
	}


	//STRING METHODS
	public static string Truncate(string s, int maximumLength, string suffix) {
		if (suffix == null) {
			throw new ArgumentNullException("suffix");
		}

		if (maximumLength <= 0) {
			throw new ArgumentException("Maximum length must be greater than zero.",
										 "maximumLength");
		}

		int subStringLength = maximumLength - suffix.Length;

		if (subStringLength <= 0) {
			throw new ArgumentException("Length of suffix string is greater or " +
										 "equal to maximumLength");
		}

		if (s != null && s.Length > maximumLength) {
			string truncatedString = s.Substring(0, subStringLength);
			// Trim whitespace preceding suffix
			truncatedString = truncatedString.Trim();
			// Add suffix to truncated string
			truncatedString += suffix;
			return truncatedString;
		}

		return s;
	}

}
