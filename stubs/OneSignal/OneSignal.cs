// Stand-in for the OneSignal push SDK (outside service, not rebuilt): the ids are empty; tags sent are kept and read
// back by GetTags on the frame loop. A push arrives only when the host hands one to Deliver (not a OneSignal API): as a
// device with the game in focus does, it reaches the received handler on the frame loop.
using System.Collections.Generic;
using UnityEngine;

public class OneSignal
{
	public enum OSInFocusDisplayOption { None, Notification }

	public delegate void NotificationOpened(OSNotificationOpenedResult result);

	public delegate void NotificationReceived(OSNotification notification);

	public delegate void TagsReceived(Dictionary<string, object> tags);

	public delegate void SubscriptionObservable(OSSubscriptionStateChanges stateChanges);

	// The ids never change here, so no subscription change is ever raised.
	public static event SubscriptionObservable subscriptionObserver;

	public class UnityBuilder
	{
		public UnityBuilder HandleNotificationOpened(NotificationOpened inNotificationOpenedDelegate)
		{
			return this;
		}

		public UnityBuilder HandleNotificationReceived(NotificationReceived inNotificationReceivedDelegate)
		{
			received = inNotificationReceivedDelegate;
			return this;
		}

		public void EndInit()
		{
		}
	}

	static readonly Dictionary<string, object> tags = new Dictionary<string, object>();
	static NotificationReceived received;

	// The host's call (not a OneSignal API): a push with this data arrives while the game runs; the
	// received handler given at StartInit gets it on the frame loop.
	public static void Deliver(Dictionary<string, object> additionalData)
	{
		OSNotification n = new OSNotification { payload = new OSNotificationPayload { additionalData = additionalData } };
		Host.Post(() => { if (received != null) received(n); });
	}

	public static OSInFocusDisplayOption inFocusDisplayType;

	public static UnityBuilder StartInit(string appID, string googleProjectNumber)
	{
		return new UnityBuilder();
	}

	public static OSPermissionSubscriptionState GetPermissionSubscriptionState()
	{
		return new OSPermissionSubscriptionState();
	}

	public static void GetTags(TagsReceived inTagsReceivedDelegate)
	{
		var copy = new Dictionary<string, object>(tags);
		Host.Post(() => inTagsReceivedDelegate(copy));
	}

	public static void SendTag(string tagName, string tagValue)
	{
		tags[tagName] = tagValue;
	}

	public static void ClearOneSignalNotifications()
	{
	}
}

public class OSSubscriptionState
{
	public string userId = string.Empty;
	public string pushToken = string.Empty;
}

public class OSSubscriptionStateChanges
{
	public OSSubscriptionState to;
}

public class OSPermissionSubscriptionState
{
	public OSSubscriptionState subscriptionStatus = new OSSubscriptionState();
}

public class OSNotificationPayload
{
	public Dictionary<string, object> additionalData;
}

public class OSNotification
{
	public OSNotificationPayload payload;
}

public class OSNotificationOpenedResult
{
	public OSNotification notification;
}
