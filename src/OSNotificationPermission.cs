/// <summary>
/// The three states of the OS notification permission, starting from NotDetermined at zero.
/// </summary>
public enum OSNotificationPermission
{
	NotDetermined = 0,
	Denied = 1,
	Authorized = 2
}
