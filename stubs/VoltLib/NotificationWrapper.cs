// Stand-in for the VoltLib local-notification plug-in: keeps scheduled notifications instead of handing them to the device.
using System.Collections.Generic;

namespace VoltLib
{
	public static class NotificationWrapper
	{
		class Notification
		{
			public int seconds;
			public string message, data, title;
		}

		public const string DEFAULT_TITLE = "Notification";

		public static bool Enabled = true;
		static readonly Dictionary<int, Notification> Scheduled = new Dictionary<int, Notification>();
		static int LocalizedLanguage;
		static int Badge;
		// Set by the host when the app is opened from a notification.
		public static bool ReceivedLocalNotification;
		// How often the app handed its notifications to the device (on quit).
		public static int SetCount;

		public static void ScheduleELogPlusLocalNotification( int id, int seconds, string message, string data, string title )
		{
			if( Enabled )
				Scheduled[id] = new Notification { seconds = seconds, message = message, data = data, title = title };
		}

		public static void CancelELogPlusLocalNotification( int id )
		{
			Scheduled.Remove( id );
		}

		public static void SetLocalizedLanguage( int language )
		{
			LocalizedLanguage = language;
		}

		public static bool DidReceiveLocalNotification()
		{
			return ReceivedLocalNotification;
		}

		public static void ClearELogPlusNotificationBubble()
		{
			Badge = 0;
		}

		public static void SetELogPlusLocalNotification()
		{
			SetCount++;
		}
	}
}
