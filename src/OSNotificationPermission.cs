/// <summary>
/// Notification permission states: not determined, denied or authorized.
/// </summary>
public enum OSNotificationPermission {
	NotDetermined,
	Denied,
	Authorized
}
