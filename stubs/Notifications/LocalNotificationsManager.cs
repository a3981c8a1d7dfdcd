// Stand-in for the device's local notifications (outside service, not rebuilt; the game's wrapper over
// SimpleAndroidNotifications is lost): scheduled notifications are kept in a list, nothing is shown.
using System.Collections.Generic;

public static class LocalNotificationsManager
{
	public class Notification
	{
		public string title;
		public string message;
		public int delay;
	}

	public static readonly List<Notification> Scheduled = new List<Notification>();

	public static bool NotificationsEnabled = true;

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
