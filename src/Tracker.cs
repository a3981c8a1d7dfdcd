/*
 * Wraps GameAnalytics calls for design, progression, business and resource events, and drops every
 * one of them when the server setup looks like a test or preproduction environment. Design-event
 * keys are built by joining the event name, action and label with colons, while progression events
 * use fixed category names. First-time-experience steps are sent at most once each, using flags
 * stored in the account config. Session start reports stored totals and then zeroes the
 * per-session counters.
 */
using UnityEngine;
using System;
using System.Text;

public static class Tracker
{
	public static bool initialized = false;

	#region for internal use only
    /// <summary>
    /// Joins the parts with colons, but the label is added only when the action is non-empty. For
    /// example, ("start", "player", "exp") gives "start:player:exp", while ("shop", "", "x") gives
    /// just "shop".
    /// </summary>
    private static string getEventKey(string eventName, string action, string label)
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(eventName);
        if (!string.IsNullOrEmpty(action))
        {
            builder.Append(":");
            builder.Append(action);
            if (!string.IsNullOrEmpty(label))
            {
                builder.Append(":");
                builder.Append(label);
            }
        }
        return builder.ToString();
    }


    /// <summary>
    /// True when the current ServerController instance is set to Preproduction or Development, or
    /// when the server URL contains either of two preproduction host names. Every public tracking
    /// method except trackFirstTimeUX returns early when this is true.
    /// </summary>
    private static bool isTest()
    {
        if ((ServerController._instance != null &&
             (ServerController._instance.serverEnvironment == ServerController.ServerEnvironment.Preproduction ||
              ServerController._instance.serverEnvironment == ServerController.ServerEnvironment.Development)) ||
             ServerController.URL.Contains("pre.game-server.example") || ServerController.URL.Contains("preproduccion.game-server.example"))
        {
            return true;
        }
        return false;
    }
	#endregion

	#region analytics tracker

	/// <summary>
	/// Track a new event (design) in GameAnalytics
	/// </summary>
	public static void trackEvent(string eventName, string action, string label, float valor)
	{
		if (isTest())
        {
            return;
        }
		// The float value goes into the event as its numeric payload; the overload below sends the
		// same key with no value.
		string evento = getEventKey(eventName, action, label);
		GameAnalyticsSDK.GameAnalytics.NewDesignEvent(evento, valor);
	}

    /// <summary>
    /// Track a new event (design) in GameAnalytics
    /// </summary>
    public static void trackEvent(string eventName, string action, string label)
	{
        if (isTest())
        {
            return;
        }
        string evento = getEventKey(eventName, action, label);
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent(evento);
    }

	/// <summary>
	/// Sends no test-environment check of its own. An empty label gives a two-level progression
	/// event under "ftue"; any other label, null included, is passed as a third level.
	/// </summary>
	private static void trackFirstTimeUXDirect( GameAnalyticsSDK.GAProgressionStatus progress, string action, string label = "")
	{
		if (label != string.Empty)
		{
			GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(progress, "ftue", action, label);
		}
		else
		{
			GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(progress, "ftue", action);
		}
    }
	
	/// <summary>
	/// Runs only while the account's FTUE-complete flag is still "0". Each pair of action and
	/// status is recorded under its own config key, such as "FTUE_Progess_&lt;action&gt;_Start", so
	/// a repeated call with the same pair sends nothing.
	/// </summary>
	public static void trackFirstTimeUX( GameAnalyticsSDK.GAProgressionStatus progress, string action, string label = "")
	{
        // Without loaded account config there is nowhere to read or store the once-only flags, so
        // the call is dropped entirely.
        if(DB.DAO.account_config == null) return;
		
		if (DB.DAO.account_config.getConfigEntry(TubiEnums.accountConfigEntries.FTUEComplete, "0") == "0")
		{	
			//Each FTUE step and status is sent only once
			if(DB.DAO.account_config.getConfigEntry( "FTUE_Progess_" + action + "_" + progress.ToString() , "0") == "0")
			{
				trackFirstTimeUXDirect(progress, action, label);
				// The flag is written after the event is sent, and only when the step had not
				// already been recorded.
				DB.DAO.account_config.setConfigEntry( "FTUE_Progess_" + action + "_" + progress.ToString() , "1");
			}	
			
			//Mark FTUE as complete
			if(progress == GameAnalyticsSDK.GAProgressionStatus.Complete && action == "Complete:00700_ftueTutorialDuel06")
			{
				// Once this flag is "1", the outer check fails and no further
				// first-time-experience events are sent for this account.
				DB.DAO.account_config.setConfigEntry(TubiEnums.accountConfigEntries.FTUEComplete ,"1");
			}
		}
    }

	public static void trackLaunch( GameAnalyticsSDK.GAProgressionStatus progress, string action)
    {
        if (isTest())
        {
            return;
        }

		// Launch steps go under the fixed "launch" category, with the action as the second level.
		GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(progress, "launch", action);
    }

	public static void trackLevelUp( GameAnalyticsSDK.GAProgressionStatus progress, int house, int level)
	{
        if (isTest())
        {
            return;
        }

		// Zero-padded ids. For example, house 3 and level 7 give "valvorio_03" and "level_up_007".
		GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(progress, "level_up", "valvorio_" + house.ToString("00"), "level_up_" + level.ToString("000"));
	}

    public static void trackBusinessGooglePlay( String currency, int amount, String itemType, String itemID, String cardType, String receipt, String signature)
    {
        if (isTest())
        {
            return;
        }

        GameAnalyticsSDK.GameAnalytics.NewBusinessEventGooglePlay(currency, amount, itemType, itemID, cardType, receipt, signature);
    }

	public static void trackSourceSoft(int amount, String itemType, String itemId)
	{
        if (isTest())
        {
            return;
        }

        if (amount != 0)
        {
            // The sign of amount is ignored because the flow type already gives the direction. For
            // example, -50 and 50 both record 50 soft coins. A zero amount sends nothing.
            GameAnalyticsSDK.GameAnalytics.NewResourceEvent(GameAnalyticsSDK.GAResourceFlowType.Source, "softCoin", Mathf.Abs(amount), itemType, itemId);
        }
    }

	public static void trackSinkSoft(int amount, String itemType, String itemId)
	{
        if (isTest())
        {
            return;
        }

        if (amount != 0)
        {
            GameAnalyticsSDK.GameAnalytics.NewResourceEvent(GameAnalyticsSDK.GAResourceFlowType.Sink, "softCoin", Mathf.Abs(amount), itemType, itemId);
        }
	}

	public static void trackSourceHard(int amount, String itemType, String itemId)
	{
        if (isTest())
        {
            return;
        }

        if (amount != 0)
        {
            // The same rules as the soft-coin methods apply, under the "hardCoin" currency: the
            // absolute value is sent and a zero amount is skipped.
            GameAnalyticsSDK.GameAnalytics.NewResourceEvent(GameAnalyticsSDK.GAResourceFlowType.Source, "hardCoin", Mathf.Abs(amount), itemType, itemId);
        }
	}

	public static void trackSinkHard(int amount, String itemType, String itemId)
	{
        if (isTest())
        {
            return;
        }

        if (amount != 0)
        {
            GameAnalyticsSDK.GameAnalytics.NewResourceEvent(GameAnalyticsSDK.GAResourceFlowType.Sink, "hardCoin", Mathf.Abs(amount), itemType, itemId);
        }
	}

    /// <summary>
    /// Every stored value is read and sent before the last-session counters are reset, so the
    /// report carries the previous session's counts. In a test environment it returns first, so
    /// nothing is sent and the counters are left as they are. Proactivity is scaled down by 100, so
    /// a stored 250 is sent as 2.5.
    /// </summary>
    public static void trackSessionStart()
    {
        if (isTest())
        {
            return;
        }

        //start:player:exp
        trackEvent("start", "player", "exp", DB.DAO.characters.getTotalXP());
        //start:player:level
        trackEvent("start", "player", "level", DB.DAO.characters.getTotalLevel());
        //start:player:elo
        trackEvent("start", "player", "elo", DB.DAO.accounts.userAccount.elo);
        //start:stats:proactivity
        trackEvent("start", "stats", "proactivity", (float)DB.DAO.characters.getTotalProactivity() / 100f);
        //start:stats:total_matches
        trackEvent("start", "stats", "total_matches", (float)DB.DAO.account_config.getConfigEntry(TubiEnums.accountConfigEntries.TotalMatches, 0));
        //start:stats:total_valvorio_actions
        trackEvent("start", "stats", "total_valvorio_actions", (float)DB.DAO.account_config.getConfigEntry(TubiEnums.accountConfigEntries.TotalTubiActions, 0));
        //start:stats:total_ads_watched
        trackEvent("start", "stats", "total_ads_watched", (float)DB.DAO.account_config.getConfigEntry(TubiEnums.accountConfigEntries.TotalAdsWatched, 0));

        //start:stats:last_session_matches
        trackEvent("start", "stats", "last_session_matches", (float)DB.DAO.account_config.getConfigEntry(TubiEnums.accountConfigEntries.LastSessionMatches, 0));
        //start:stats:last_session_valvorio_actions
        trackEvent("start", "stats", "last_session_valvorio_actions", (float)DB.DAO.account_config.getConfigEntry(TubiEnums.accountConfigEntries.LastSessionTubiActions, 0));
        //start:stats:last_session_ads_watched
        trackEvent("start", "stats", "last_session_ads_watched", (float)DB.DAO.account_config.getConfigEntry(TubiEnums.accountConfigEntries.LastSessionAdsWatched, 0));

        //Reset experienced session count
        DB.DAO.account_config.setConfigEntry(TubiEnums.accountConfigEntries.LastSessionMatches, 0);
        DB.DAO.account_config.setConfigEntry(TubiEnums.accountConfigEntries.LastSessionTubiActions, 0);
        DB.DAO.account_config.setConfigEntry(TubiEnums.accountConfigEntries.LastSessionAdsWatched, 0);
    }

	#endregion

}
