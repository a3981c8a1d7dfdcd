using UnityEngine;
using System.Collections.Generic;

public class OnScreenLog : MonoBehaviour
{
	/// <summary>
	/// Static so Add works without an instance; every instance draws the same lines.
	/// </summary>
	private static List<string> log = new List<string>();
	private static int msgCount = 0;
	private static int maxLines = 16;
	private static int fontSize = 24;

    List<int> fpsAvarageList;
    int fpsAvarage;
    float timeFps;

	void Start()
	{
        timeFps = 0;
        fpsAvarageList = new List<int>();
    }

    private void Update()
    {
        UpdateFPSAvarage();
    }

    void OnGUI()
	{
		GUIStyle style = GUI.skin.GetStyle("Label");
		style.fontSize = fontSize;
		style.normal.textColor = Color.red;
		style.alignment = TextAnchor.UpperLeft;
		style.wordWrap = false;

		float h = 0;
        string msgs = string.Empty;
		foreach (string msg in log)
        {
			msgs += " " + msg;
            msgs += "\n";
			h += style.lineHeight;
		}

		// add some margin so the frames don't overlap text
		h += 6;

		GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.1f, Screen.width - 1, h), msgs, style);

		// print fps
		h = style.lineHeight + 4;
		GUI.Label(new Rect(Screen.width - 300, Screen.height - 100, Screen.width - 1, h), "FPS Avarage: " + fpsAvarage);
    }

    /// <summary>
    /// Line breaks become spaces so each message takes exactly one label line.
    /// </summary>
    public static void Add(string msg)
	{
		// change carrage return into something that works for visible line break
		var cleanedMsg = msg.Replace("\r", " ");
		cleanedMsg = cleanedMsg.Replace("\n", " ");

		// write to console as well, might be what caller wants
		System.Console.WriteLine("[APP] " + cleanedMsg);

		// and finally update the on screen log
		log.Add(cleanedMsg);
		msgCount++;
		// msgCount keeps growing, so past 16 messages each Add drops the oldest, holding 16 lines.
		if (msgCount > maxLines)
			log.RemoveAt(0);
	}

    /// <summary>
    /// Averages per-frame 1/deltaTime samples over about a second, e.g. 60, 58, 62 give 180 / 3 =
    /// 60.
    /// </summary>
    void UpdateFPSAvarage()
    {
        timeFps += Time.deltaTime;
        if (timeFps < 1)
        {
            fpsAvarageList.Add((int)(1d / Time.deltaTime));
        }
        else
        {
            timeFps = 0;
            int fpsTotal = 0;
            foreach (int i in fpsAvarageList)
            {
                fpsTotal += i;
            }

            fpsAvarage = fpsTotal / fpsAvarageList.Count;
            fpsAvarageList.Clear();
        }
    }
}
