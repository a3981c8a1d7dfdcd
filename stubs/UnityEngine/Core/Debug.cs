// Stand-in for UnityEngine.Debug and UnityException (Unity engine, not rebuilt here): messages go to the console
// (warnings and errors prefixed with their type) and to Application.logMessageReceived.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Emit(message, "", LogType.Log); }
		public static void LogWarning(object message) { Emit(message, "", LogType.Warning); }
		public static void LogError(object message) { Emit(message, "", LogType.Error); }
		public static void LogException(Exception exception) { Emit(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "", LogType.Exception); }

		static void Emit(object message, string stackTrace, LogType type)
		{
			string text = message == null ? "Null" : message.ToString();
			Console.WriteLine(type == LogType.Log ? text : type + ": " + text + (stackTrace.Length > 0 ? "\n" + stackTrace : ""));
			Application.Raise(text, stackTrace, type);
		}
	}

	public class UnityException : Exception
	{
		public UnityException(string message) : base(message) { }
	}
}
