// Replacement for the maker's AlraLio.Utility.Logging.ATSIIScanLogger, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace AlraLio.Utility.Logging
{
    /// <summary>
    /// The scan log: events, warnings and exceptions of a measurement, time-stamped, kept in memory
    /// and appended to the current log file (the sheet's .log, set before each scan) when flushed.
    /// Lines logged while no file is set are kept for the next file. After TurnOffLogger nothing
    /// more is logged.
    /// </summary>
    public static class ATSIIScanLogger
    {
        private static readonly object s_lock = new object();
        private static readonly List<string> s_lines = new List<string>();
        private static string s_fileName;
        private static bool s_turnedOff;

        public static void SetCurrentFileName(string fileName)
        {
            lock (s_lock)
            {
                FlushLogger();
                s_fileName = fileName;
            }
        }

        /// <summary>Marks the start of a new scan in the log.</summary>
        public static void NewScan()
        {
            Add("INFO", "---------------- New scan ----------------");
        }

        public static void LogEvent(string message)
        {
            Add("INFO", message);
        }

        public static void LogWarning(string message)
        {
            Add("WARN", message);
        }

        public static void LogException(string message)
        {
            Add("ERROR", message);
        }

        public static void LogException(Exception exception)
        {
            Add("ERROR", exception == null ? string.Empty : exception.ToString());
        }

        public static void LogException(string message, Exception exception)
        {
            Add("ERROR", exception == null ? message : message + Environment.NewLine + exception);
        }

        /// <summary>Appends what was logged to the current file.</summary>
        public static void FlushLogger()
        {
            lock (s_lock)
            {
                if (s_fileName == null || s_lines.Count == 0)
                {
                    return;
                }
                try
                {
                    string directory = Path.GetDirectoryName(Path.GetFullPath(s_fileName));
                    if (!string.IsNullOrEmpty(directory))
                    {
                        Directory.CreateDirectory(directory);
                    }
                    System.IO.File.AppendAllLines(s_fileName, s_lines);
                    s_lines.Clear();
                }
                catch (IOException)
                {
                    // The file is busy or gone; the lines stay for the next flush.
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }

        /// <summary>Flushes and stops logging (the program is closing).</summary>
        public static void TurnOffLogger()
        {
            lock (s_lock)
            {
                FlushLogger();
                s_turnedOff = true;
            }
        }

        private static void Add(string level, string message)
        {
            lock (s_lock)
            {
                if (s_turnedOff)
                {
                    return;
                }
                s_lines.Add(string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff}\t{1}\t{2}", DateTime.Now, level, message));
            }
        }
    }
}
