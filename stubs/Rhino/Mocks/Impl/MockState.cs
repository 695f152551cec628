// Test framework: the state of one mock of the Rhino.Mocks 3.x replacement (record, replay, verified; its events and property values).
using System;
using System.Collections.Generic;

namespace Rhino.Mocks.Impl
{
    internal enum MockMode
    {
        Record,
        Replay,
        Verified,
    }

    internal sealed class MockState
    {
        internal readonly MockRepository Repository;
        internal readonly Type MockedType;
        internal readonly bool IsDynamic;
        internal MockMode Mode = MockMode.Record;

        /// <summary>True while the proxy's own constructor runs: calls then reach the real class.</summary>
        internal bool Constructing = true;

        /// <summary>The last call recorded on this mock (for LastCall.On).</summary>
        internal Expectation LastExpectation;

        /// <summary>Handlers subscribed to the mock's events while replaying, by event name.</summary>
        internal readonly Dictionary<string, List<Delegate>> EventHandlers = new Dictionary<string, List<Delegate>>();

        /// <summary>Properties that behave as plain properties (PropertyBehavior), with their current values.</summary>
        internal readonly Dictionary<string, object> PropertyValues = new Dictionary<string, object>();

        internal MockState(MockRepository repository, Type mockedType, bool isDynamic)
        {
            Repository = repository;
            MockedType = mockedType;
            IsDynamic = isDynamic;
        }

        internal Delegate[] HandlersOf(string eventName)
        {
            lock (EventHandlers)
            {
                List<Delegate> list;
                return EventHandlers.TryGetValue(eventName, out list) ? list.ToArray() : new Delegate[0];
            }
        }

        internal void TrackSubscription(string accessorName, object handler)
        {
            Delegate d = handler as Delegate;
            if (d == null)
                return;
            bool add = accessorName.StartsWith("add_", StringComparison.Ordinal);
            string eventName = accessorName.Substring(add ? 4 : 7);
            lock (EventHandlers)
            {
                List<Delegate> list;
                if (!EventHandlers.TryGetValue(eventName, out list))
                    EventHandlers[eventName] = list = new List<Delegate>();
                if (add)
                    list.Add(d);
                else
                    list.Remove(d);
            }
        }
    }
}
