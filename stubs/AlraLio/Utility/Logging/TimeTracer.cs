// Replacement for the maker's AlraLio.Utility.Logging.TimeTracer, written from this program's calls.
using System.Collections.Generic;
using System.Diagnostics;

namespace AlraLio.Utility.Logging
{
    /// <summary>Logs how long steps take: the time since the tracer's last reset, for one of
    /// several independent tracers (numbered; 0 when not given).</summary>
    public static class TimeTracer
    {
        private static readonly object s_lock = new object();
        private static readonly Dictionary<int, Stopwatch> s_watches = new Dictionary<int, Stopwatch>();

        public static void ResetTime()
        {
            ResetTime(0);
        }

        public static void ResetTime(int tracer)
        {
            lock (s_lock)
            {
                s_watches[tracer] = Stopwatch.StartNew();
            }
        }

        public static void Trace(string message)
        {
            Trace(message, 0);
        }

        public static void Trace(string message, int tracer)
        {
            long elapsed;
            lock (s_lock)
            {
                Stopwatch watch;
                if (!s_watches.TryGetValue(tracer, out watch))
                {
                    watch = Stopwatch.StartNew();
                    s_watches[tracer] = watch;
                }
                elapsed = watch.ElapsedMilliseconds;
            }
            ATSIIScanLogger.LogEvent(string.Format("{0} [{1} ms]", message, elapsed));
        }
    }
}
