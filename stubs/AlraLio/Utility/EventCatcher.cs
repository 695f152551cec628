// Replacement for the maker's AlraLio.Utility.EventCatcher, written from this program's calls.
using System;
using System.Reflection;
using System.Threading;

namespace AlraLio.Utility
{
    /// <summary>
    /// Counts how often an event is raised, for the tests. Subscribe Update (or Listener) to the
    /// event, or let the catcher subscribe itself to a named event of an object.
    /// </summary>
    public class EventCatcher
    {
        private int m_count;

        public EventCatcher()
        {
        }

        /// <summary>Subscribes to the GenericEventHandler event of that name on the target.</summary>
        public EventCatcher(object target, string eventName)
        {
            EventInfo eventInfo = target.GetType().GetEvent(eventName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (eventInfo == null)
            {
                throw new ArgumentException(string.Format("{0} has no event {1}", target.GetType().Name, eventName), "eventName");
            }
            eventInfo.AddEventHandler(target, Delegate.CreateDelegate(eventInfo.EventHandlerType, this, "Update"));
        }

        /// <summary>A catcher subscribed to the event of that name on the target.</summary>
        public static EventCatcher StartMonitoring(object target, string eventName)
        {
            return new EventCatcher(target, eventName);
        }

        /// <summary>The handler to subscribe: counts one event.</summary>
        public void Update()
        {
            Interlocked.Increment(ref m_count);
        }

        /// <summary>Update as a delegate, for code that takes a listener.</summary>
        public GenericEventHandler Listener
        {
            get { return Update; }
        }

        /// <summary>Events counted since the last reset.</summary>
        internal int Count
        {
            get { return Thread.VolatileRead(ref m_count); }
        }

        internal void Reset()
        {
            Interlocked.Exchange(ref m_count, 0);
        }
    }
}
