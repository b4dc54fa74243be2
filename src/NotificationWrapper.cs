// ローカル通知の管理. 通知プラグイン(VoltLib)へ受け渡します.
public class NotificationWrapper
{
	/// <summary>
	/// The one shared instance; the wrapper keeps no state of its own.
	/// </summary>
	public static readonly NotificationWrapper Instance = new NotificationWrapper();

	public void controlLocalNotification( bool enable )
	{
		// The setting goes straight to VoltLib's static flag.
		VoltLib.NotificationWrapper.Enabled = enable;
	}

	public void clearLocalNotifications()
	{
		VoltLib.NotificationWrapper.ClearELogPlusNotificationBubble();
	}
}
