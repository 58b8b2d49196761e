// Stand-in for Unity's engine outside Unity: the three UnityEngine.Debug calls Log.cs makes, written to the console.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Out.WriteLine(message);
		}

		/// <summary>
		/// Unlike Unity's console, warnings and errors go to standard error here.
		/// </summary>
		public static void LogWarning(object message)
		{
			Console.Error.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}
}
