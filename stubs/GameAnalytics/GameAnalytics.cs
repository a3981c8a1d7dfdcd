// Stand-in for the GameAnalytics SDK (outside service, not rebuilt): each event is written to the log,
// nothing is sent.
using UnityEngine;

namespace GameAnalyticsSDK
{
	/// <summary>
	/// Has no Undefined or Fail member, unlike the SDK's enum, so the numeric values differ.
	/// </summary>
	public enum GAProgressionStatus { Start, Complete }

	public enum GAResourceFlowType { Source, Sink }

	public static class GameAnalytics
	{
		public static void NewDesignEvent(string eventName)
		{
			Debug.Log("GA design " + eventName);
		}

		public static void NewDesignEvent(string eventName, float eventValue)
		{
			Debug.Log("GA design " + eventName + " " + eventValue);
		}

		public static void NewProgressionEvent(GAProgressionStatus status, string progression01, string progression02)
		{
			Debug.Log("GA progression " + status + " " + progression01 + ":" + progression02);
		}

		public static void NewProgressionEvent(GAProgressionStatus status, string progression01, string progression02, string progression03)
		{
			Debug.Log("GA progression " + status + " " + progression01 + ":" + progression02 + ":" + progression03);
		}

		public static void NewBusinessEventGooglePlay(string currency, int amount, string itemType, string itemId, string cartType, string receipt, string signature)
		{
			// Drops the receipt and signature, which the SDK sends for validation.
			Debug.Log("GA business " + currency + " " + amount + " " + itemType + ":" + itemId + " " + cartType);
		}

		public static void NewResourceEvent(GAResourceFlowType flowType, string currency, float amount, string itemType, string itemId)
		{
			Debug.Log("GA resource " + flowType + " " + currency + " " + amount + " " + itemType + ":" + itemId);
		}
	}
}

namespace GameAnalyticsSDK.Setup
{
	public class Settings : UnityEngine.ScriptableObject { }
}
