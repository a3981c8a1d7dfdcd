using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's local notifications: the player's switch is kept in PlayerPrefs ("NotificationsEnabled");
/// while it is off nothing is scheduled. No device shows them here: scheduled ones are kept in a list.
/// </summary>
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
