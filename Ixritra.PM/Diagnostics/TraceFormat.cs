using System;
using System.Diagnostics;

namespace Ixritra.PM.Diagnostics
{
	/// <summary>
	/// Formats trace messages and writes them through System.Diagnostics.Trace.
	/// </summary>
	public static class TraceFormat
	{
		private static bool s_verbose;
		private static string s_appName = string.Empty;

		/// <summary>
		/// Sets up tracing for an application: writes to the event log, writes to a file in the
		/// temp folder, and writes verbose messages when asked to.
		/// </summary>
		public static void SetupTracing(bool eventLog, bool logFile, bool verbose, string appName)
		{
			s_verbose = verbose;
			s_appName = appName ?? string.Empty;
			if (logFile)
			{
				Trace.Listeners.Add(new TextWriterTraceListener(System.IO.Path.Combine(System.IO.Path.GetTempPath(), s_appName + ".log")));
				Trace.AutoFlush = true;
			}
			if (eventLog)
			{
				Trace.Listeners.Add(new EventLogTraceListener(s_appName));
			}
		}

		public static void Exception(string message, Exception ex)
		{
			Trace.TraceError("{0}: {1}\r\n{2}", s_appName, message, ex);
		}

		public static void Error(string message)
		{
			Trace.TraceError("{0}: {1}", s_appName, message);
		}

		public static void Warning(string message)
		{
			Trace.TraceWarning("{0}: {1}", s_appName, message);
		}

		public static void Info(string message, string category)
		{
			Trace.WriteLine(message, category);
		}

		public static void Verbose(string message, string category)
		{
			if (s_verbose)
			{
				Trace.WriteLine(message, category);
			}
		}
	}
}
