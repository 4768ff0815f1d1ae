// Stand-in for Unity's UnityEngine.Debug: the console, and the callback registered through
// Application.RegisterLogCallback.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		static bool s_InCallback;

		public static void Log(object message)
		{
			// An empty stack trace reaches the log callback, where Unity passes the caller's
			// trace.
			Write(message, LogType.Log, string.Empty);
		}

		public static void LogWarning(object message)
		{
			Write(message, LogType.Warning, string.Empty);
		}

		public static void LogError(object message)
		{
			Write(message, LogType.Error, Environment.StackTrace);
		}

		public static void LogException(Exception exception)
		{
			Write(exception.GetType().Name + ": " + exception.Message, LogType.Exception, exception.StackTrace ?? string.Empty);
		}

		static void Write(object message, LogType type, string stackTrace)
		{
			string text = message == null ? "Null" : message.ToString();
			if (type == LogType.Log)
				Console.WriteLine(text);
			else if (type == LogType.Exception)
				Console.Error.WriteLine(text + "\n" + stackTrace);
			else
				Console.Error.WriteLine(type + ": " + text);
			Application.LogCallback callback = Application.s_LogCallback;
			if (callback == null || s_InCallback)
				return;
			s_InCallback = true;
			try
			{
				callback(text, stackTrace, type);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("Exception in the log callback: " + e);
			}
			finally
			{
				s_InCallback = false;
			}
		}
	}
}
