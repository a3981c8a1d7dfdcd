using UnityEngine;

using System.Diagnostics;

/** Conditional formatted log */
public static class UDebug
{
    public enum DebugChannel
    {
        Locales,
        UI,
        IA,
        Render,
        Other,
        Game,
    }

    /// <summary>
    /// These overloads take no channel and have empty bodies, so anything passed to them is never
    /// logged.
    /// </summary>
    public static void Log(string log)
    {
    }

    public static void LogWarning(string log)
    {
    }

    public static void LogError(string log)
    {
    }

    /**
    * Conditional log behaviour
    * @param channel	The logging channel.
    * @param log		The log message to run.
    */
    [Conditional("LOGS")]
    public static void Log(DebugChannel channel, string log)
    {
        // This method and the two below are compiled in only when the LOGS symbol is defined.
        // Without LOGS the call sites are removed, including the evaluation of their arguments.
        UnityEngine.Debug.Log(channel.ToString() + ": " + log);
    }

    /**
    * Conditional log behaviour
    * @param channel	The logging channel.
    * @param log		The log message to run.
    */
    [Conditional("LOGS")]
    public static void LogWarning(DebugChannel channel, string log)
    {
        UnityEngine.Debug.LogWarning(channel.ToString() + ": " + log);
    }

    /**
    * Conditional log behaviour
    * @param channel	The logging channel.
    * @param log	    The log message to run.
    */
    [Conditional("LOGS")]
    public static void LogError(DebugChannel channel, string log)
    {
        UnityEngine.Debug.LogError(channel.ToString() + ": " + log);
    }
};
