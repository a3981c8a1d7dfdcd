/*
 * Enumerates three notification scheduling precisions, from inexact to exact even while idle.
 */
namespace Assets.SimpleAndroidNotifications
{
	public enum NotificationExecuteMode
	{
		Inexact = 0,
		Exact = 1,
		ExactAndAllowWhileIdle = 2
	}
}
