// Stand-in for the device's local notifications (outside service, not rebuilt; the game's wrapper over
// SimpleAndroidNotifications is lost): scheduled notifications are kept in a list, nothing is shown. The
// player's switch is kept in PlayerPrefs ("NotificationsEnabled"); while it is off nothing is scheduled.
using System.Collections.Generic;
using UnityEngine;

public static class LocalNotificationsManager
{
	public class Notification
	{
		public string title;
		public string message;
		public int delay;
	}

	public static readonly List<Notification> Scheduled = new List<Notification>();

	public static bool NotificationsEnabled
	{
		get { return PlayerPrefs.GetInt("NotificationsEnabled", 1) == 1; }
		set { PlayerPrefs.SetInt("NotificationsEnabled", value ? 1 : 0); }
	}

	public static void RegisterForNotifications()
	{
	}

	public static void ClearAllNotifications()
	{
		Scheduled.Clear();
	}

	public static void ScheduleNotification(string title, string message, int delay)
	{
		if (NotificationsEnabled) Scheduled.Add(new Notification { title = title, message = message, delay = delay });
	}
}
