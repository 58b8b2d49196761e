/*
 * Sends messages and exceptions through static level-specific methods to Unity's console, tagging
 * each with the type of the code that called the logging method. Each public method builds a
 * string and passes it to log_internal. log_internal drops the message when its level ranks below
 * the shared static threshold set by setLogLevel; otherwise it picks the Unity call by level.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace Logging
{
	public class Log
	{
		public enum Level
		{
			TRACE = 0,
			DEBUG = 10,
			INFO = 20,
			WARN = 30,
			ERROR = 40,
			FATAL = 50,
			OFF = int.MaxValue
		}

		/// <summary>
		/// The threshold is shared by all callers; left at TRACE, every level passes.
		/// </summary>
		private static Log.Level logLevel = Level.TRACE; // default


		private Log ()
		{
		}

		public static void setLogLevel(Log.Level level) 
		{
			logLevel = level;
		}


		/*
		* Warning message
		*/
		public static void warn(string message)
		{
			log_internal(message + "[" + getCallingClass(1) + "] ", Log.Level.WARN);
		}

		/*
		* Trace message
		*/
		public static void trace(string message)
		{
			log_internal("[Trace] " + "[" + getCallingClass(1) + "] " + message, Log.Level.TRACE);
		}

		/*
		* Debug message
		*/
		public static void debug(string message)
		{
			log_internal("[Debug] " + "[" + getCallingClass(1) + "] " + message, Log.Level.DEBUG);
		}

		public static void debug(System.Exception ex)
		{
			log_internal("[Debug] " + "[" + getCallingClass(1) + "] " + ex, Log.Level.DEBUG);
		}

		/*
		* Normal Msg - no impact on state of app
		* But useful for tracking activity and general status
		* messages
		*/   
		public static void info(string message)
		{
			log_internal(message + "[" + getCallingClass(1) + "] ", Log.Level.INFO);
		}
		/*
		* Error - execution state of app was impacted
		* but app recovered.  Looks bad but we can 
		* recover.
		* 
		*/   
		public static void error(string message)
		{
			log_internal(message + "[" + getCallingClass(1) + "] ", Log.Level.ERROR);
		}

		public static void error(System.Exception ex) {
			log_internal (ex + "[" + getCallingClass(1) + "] ", Log.Level.ERROR);
		}

		public static void fatal(System.Exception ex)
		{
			log_internal("[Fatal] " + "[" + getCallingClass(1) + "] " + ex, Log.Level.FATAL);
		}

		/*
		* Fatal - Unrecoverable error.
		*/   
		public static void fatal(string message)
		{
			log_internal("[Fatal] " + "[" + getCallingClass(1) + "] " + message, Log.Level.FATAL);
		}


		public static void Main()
		{
			Console.WriteLine(getCallingClass(0));
		}


		/// <summary>
		/// Frame 0 is this method and frame 1 is its caller. A logging method passing 1 therefore
		/// reaches the code that called it, while Main passes 0 and gets Main's own type.
		/// </summary>
		private static string getCallingClass(int skipFrames = 0)
		{
			// Warning!! Costly for performance!!
			StackFrame frame = new StackFrame(1 + skipFrames);
			MethodBase method = frame.GetMethod();
			Type type = method.DeclaringType;
			return "" + type;
		}


		private static void log_internal(string message, Log.Level level)
		{
			// Levels compare by number: with the threshold at WARN (30), DEBUG (10) returns early.
			// OFF is int.MaxValue, so every level, FATAL (50) included, is dropped.
			if (level < logLevel) return;
			switch (level) {
			case Log.Level.WARN:
				UnityEngine.Debug.LogWarning (message);
				break;
			case Log.Level.ERROR:
				UnityEngine.Debug.LogError (message);
				break;
			case Log.Level.INFO:
				UnityEngine.Debug.Log (message);
				break;
			// TRACE, DEBUG and FATAL land here and go out through Debug.Log.
			default:
				UnityEngine.Debug.Log (message);
				break;
			}
		}

	}
}
