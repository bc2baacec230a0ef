// Stand-in for the Unity engine's Debug: each message is printed as one line on standard output;
// the editor's line drawing does nothing.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			print(string.Empty, message);
		}

		public static void LogWarning(object message)
		{
			print("Warning: ", message);
		}

		public static void LogWarning(object message, Object context)
		{
			print("Warning: ", message);
		}

		public static void LogError(object message)
		{
			print("Error: ", message);
		}

		public static void LogError(object message, Object context)
		{
			print("Error: ", message);
		}

		public static void LogException(Exception exception)
		{
			string at = exception.StackTrace == null ? string.Empty : exception.StackTrace.Split('\n')[0].Trim();
			print("Exception: ", exception.GetType().Name + ": " + exception.Message + " " + at);
		}

		public static void DrawLine(Vector3 start, Vector3 end, Color color)
		{
		}

		static void print(string level, object message)
		{
			Console.Out.WriteLine(level + (message == null ? "Null" : message.ToString().Replace("\n", " ")));
		}
	}
}
