/*
 * Keeps the pending-change table for FileSystemWatcherConsolidator. Each path maps to the time of
 * its latest change, and a path is ready once that time is at least the expiration interval old by
 * the injected clock.
 */
using System;
using System.Collections.Generic;
using AlraLio.Utility;

namespace ATSII
{
    public class FileSystemWatcherConsolidatorHelper : IFileSystemWatcherConsolidatorHelper
    {
        readonly IClock m_clock;
        readonly int m_iExpirationMillis;

        public FileSystemWatcherConsolidatorHelper(IClock clock, int iExpirationMillis)
        {
            m_clock = clock;
            m_iExpirationMillis = iExpirationMillis;
        }

        public void AddPendingEvent(Dictionary<string, DateTime> events, string path)
        {
            // Overwriting the time means a file that keeps changing stays pending until it has
            // been quiet for the full interval.
            events[path] = m_clock.Now;
        }

        public List<string> FindReadyEvents(Dictionary<string, DateTime> events)
        {
            List<string> readyPaths = new List<string>();

            DateTime now = m_clock.Now;

            foreach (KeyValuePair<string, DateTime> pendingEvent in events)
            {
                double val = now.Subtract(pendingEvent.Value).TotalMilliseconds;
                // With 500 ms, a change stored 400 ms ago waits and one stored 500 ms ago is
                // ready. The val > 0 test also rejects times at or after now, which matters only
                // for a zero or negative interval.
                if (val > 0 && val >= m_iExpirationMillis)
                {
                    readyPaths.Add(pendingEvent.Key);
                }
            }

            return readyPaths;
        }

        public void RemoveEvents(Dictionary<string, DateTime> events, List<string> paths)
        {
            paths.ForEach(path => events.Remove(path));
        }

        public bool AnyPendingEvents(Dictionary<string, DateTime> events)
        {
            return events.Count > 0;
        }

        public void FireEvents(List<string> paths, GenericEventWithArgumentHandler<string> handler)
        {
            paths.ForEach(path => GenericEventWithArgumentHandlerHelper.FireEvent<string>(handler, path));
        }
    }
}
