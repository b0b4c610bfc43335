/*
 * Formats each log entry as one line and hands it to Trace; the exception overloads add the
 * exception's ToString, with its type, message and stack trace, and pass it through the string
 * overload.
 */
namespace Flow.Core
{
    using System;
    using System.Diagnostics;

    public enum Severity
    {
        Info,
        Error
    }

    /// <summary>
    /// The program's log, written through System.Diagnostics.Trace as "severity location: message".
    /// </summary>
    public static class FlowLog
    {
        public static void Log(string location, Severity severity, string message)
        {
            // For example, Log("Init", Severity.Error, "failed") writes "Error Init: failed"; the
            // severity prints by its name.
            Trace.WriteLine(severity + " " + location + ": " + message);
        }

        public static void Log(string location, Severity severity, string message, Exception exception)
        {
            Log(location, severity, message + " " + exception);
        }

        public static void Log(string location, Severity severity, Exception exception)
        {
            Log(location, severity, exception.ToString());
        }
    }
}
