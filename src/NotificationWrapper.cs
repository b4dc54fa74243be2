// ローカル通知の管理. 通知プラグイン(VoltLib)へ受け渡します.
public class NotificationWrapper
{
	private static NotificationWrapper _instance;

	public static NotificationWrapper Instance
	{
		get
		{
			if( _instance == null )
				_instance = new NotificationWrapper();
			return _instance;
		}
	}

	public void controlLocalNotification( bool enable )
	{
		VoltLib.NotificationWrapper.Enabled = enable;
	}

	public void clearLocalNotifications()
	{
		VoltLib.NotificationWrapper.ClearELogPlusNotificationBubble();
	}
}
