// Test framework: replacement for Rhino.Mocks 3.x's MockRepository (record/replay mocks on Castle DynamicProxy), written from this program's tests.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using Rhino.Mocks.Exceptions;
using Rhino.Mocks.Impl;

[assembly: InternalsVisibleTo("DynamicProxyGenAssembly2")]

namespace Rhino.Mocks
{
    /// <summary>
    /// Creates mocks and keeps what was recorded on them. A mock starts in record mode: each call on
    /// it records an expectation (once, with these arguments). After ReplayAll a call must match an
    /// expectation: a strict mock (CreateMock) fails on any other call, a dynamic mock answers it
    /// with the default value. VerifyAll fails when an expected call did not happen often enough,
    /// or when a call failed during replay (even if the code under test caught that failure).
    /// </summary>
    public class MockRepository
    {
        private static readonly ConditionalWeakTable<object, MockState> s_mocks = new ConditionalWeakTable<object, MockState>();
        private static readonly object s_lastLock = new object();
        private static Expectation s_lastExpectation;
        private static bool s_lastTaken;

        private readonly object m_sync = new object();
        private readonly List<MockState> m_mocks = new List<MockState>();
        // Expectations and ordered groups, in the order recorded.
        private readonly List<object> m_items = new List<object>();
        private readonly List<string> m_violations = new List<string>();
        private OrderedGroup m_currentGroup;

        public MockRepository()
        {
            // A new repository starts with nothing recorded: a call recorded by an earlier one is
            // no last call here.
            lock (s_lastLock)
                s_lastExpectation = null;
        }

        /// <summary>
        /// This stub only makes strict and dynamic mocks; Rhino.Mocks 3.x's repository also makes
        /// partial mocks and stubs (PartialMock, Stub), and replays or verifies a single mock with
        /// Replay and Verify.
        /// </summary>
        public T CreateMock<T>(params object[] argumentsForConstructor) where T : class
        {
            return (T)Create(typeof(T), argumentsForConstructor, false);
        }

        public T DynamicMock<T>(params object[] argumentsForConstructor) where T : class
        {
            return (T)Create(typeof(T), argumentsForConstructor, true);
        }

        public void ReplayAll()
        {
            lock (m_sync)
            {
                foreach (MockState mock in m_mocks)
                {
                    if (mock.Mode == MockMode.Record)
                        mock.Mode = MockMode.Replay;
                }
            }
        }

        public void VerifyAll()
        {
            List<string> failures = new List<string>();
            lock (m_sync)
            {
                failures.AddRange(m_violations);
                foreach (Expectation expectation in AllExpectations())
                {
                    if (expectation.Mock.Mode != MockMode.Record && !expectation.IsSatisfied)
                        failures.Add(expectation.Describe() + " Expected #" + expectation.Min + ", Actual #" + expectation.Count + ".");
                }
                foreach (MockState mock in m_mocks)
                {
                    if (mock.Mode == MockMode.Replay)
                        mock.Mode = MockMode.Verified;
                }
            }
            if (failures.Count > 0)
                throw new ExpectationViolationException(string.Join(Environment.NewLine, failures));
        }

        public void BackToRecordAll()
        {
            lock (m_sync)
            {
                m_items.Clear();
                m_violations.Clear();
                m_currentGroup = null;
                foreach (MockState mock in m_mocks)
                {
                    mock.Mode = MockMode.Record;
                    mock.LastExpectation = null;
                    mock.PropertyValues.Clear();
                }
            }
        }

        /// <summary>Expectations recorded until the returned object is disposed must be met in that order.</summary>
        public IDisposable Ordered()
        {
            lock (m_sync)
            {
                OrderedGroup outer = m_currentGroup;
                m_currentGroup = new OrderedGroup();
                m_items.Add(m_currentGroup);
                return new GroupEnd(this, outer);
            }
        }

        /// <summary>Throws the first failure seen while replaying, if there was one.</summary>
        internal void ThrowIfViolated()
        {
            lock (m_sync)
            {
                if (m_violations.Count > 0)
                    throw new ExpectationViolationException(string.Join(Environment.NewLine, m_violations));
            }
        }

        internal static Expectation LastExpectation
        {
            get
            {
                lock (s_lastLock)
                {
                    if (s_lastExpectation == null)
                        throw new InvalidOperationException("Invalid call: no call on a mock in record mode came before it.");
                    return s_lastExpectation;
                }
            }
        }

        /// <summary>
        /// The call just recorded, for Expect.Call and SetupResult.For, which take it once: a second
        /// use means the call in between reached no mock (a member that is not virtual).
        /// </summary>
        internal static Expectation TakeLastExpectation()
        {
            lock (s_lastLock)
            {
                Expectation expectation = s_lastExpectation;
                if (expectation == null || s_lastTaken)
                    throw new InvalidOperationException("Invalid call, the last call has been used or no call has been made " +
                        "(make sure that you are calling a virtual (C#) / Overridable (VB) method)." +
                        (expectation == null ? "" : " The last call recorded was " + expectation.Describe()));
                s_lastTaken = true;
                return expectation;
            }
        }

        internal static MockState StateOf(object mockedInstance)
        {
            MockState state;
            if (mockedInstance == null || !s_mocks.TryGetValue(mockedInstance, out state))
                throw new InvalidOperationException("The object is not a mock object.");
            return state;
        }

        internal void SetRepeat(Expectation expectation, int min, int max)
        {
            lock (m_sync)
            {
                expectation.Min = min;
                expectation.Max = max;
            }
        }

        /// <summary>PropertyBehavior: the property stops being an expectation and keeps the value set.</summary>
        internal void MakeProperty(Expectation expectation)
        {
            string name = PropertyNameOf(expectation.Method);
            if (name == null)
                throw new InvalidOperationException("PropertyBehavior() can only be used on a property: " + expectation.Describe());
            lock (m_sync)
            {
                Remove(expectation);
                object initial = expectation.HasReturn ? expectation.ReturnValue : null;
                expectation.Mock.PropertyValues[name] = initial;
            }
        }

        private object Create(Type type, object[] ctorArgs, bool isDynamic)
        {
            MockState state = new MockState(this, type, isDynamic);
            object proxy;
            if (typeof(Delegate).IsAssignableFrom(type))
                proxy = MockInterceptor.CreateDelegateMock(type, state);
            else
                proxy = ProxyFactory.Create(type, ctorArgs, new MockInterceptor(state));
            state.Constructing = false;
            lock (m_sync)
                m_mocks.Add(state);
            s_mocks.Add(proxy, state);
            return proxy;
        }

        internal object Intercept(MockState mock, MethodInfo method, object[] args, Func<object> proceed)
        {
            if (mock.Constructing || method.GetBaseDefinition().DeclaringType == typeof(object))
                return proceed != null ? proceed() : Expectation.DefaultOf(method.ReturnType);

            string property = PropertyNameOf(method);
            if (property != null)
            {
                lock (m_sync)
                {
                    if (mock.PropertyValues.ContainsKey(property))
                    {
                        if (method.Name.StartsWith("set_", StringComparison.Ordinal))
                        {
                            mock.PropertyValues[property] = args[args.Length - 1];
                            return null;
                        }
                        return mock.PropertyValues[property] ?? Expectation.DefaultOf(method.ReturnType);
                    }
                }
            }

            Expectation matched;
            string violation = null;
            lock (m_sync)
            {
                if (mock.Mode == MockMode.Record)
                {
                    Expectation expectation = new Expectation(mock, method, args);
                    if (m_currentGroup != null)
                        m_currentGroup.Items.Add(expectation);
                    else
                        m_items.Add(expectation);
                    mock.LastExpectation = expectation;
                    lock (s_lastLock)
                    {
                        s_lastExpectation = expectation;
                        s_lastTaken = false;
                    }
                    return Expectation.DefaultOf(method.ReturnType);
                }
                matched = FindMatch(mock, method, args, ref violation);
                if (matched != null)
                    matched.Count++;
                else if (!mock.IsDynamic && violation == null)
                    violation = "Unexpected call: " + Expectation.DescribeCall(method, args) + TooMany(mock, method, args);
                if (mock.IsDynamic)
                    violation = null;
                if (violation != null)
                    m_violations.Add(violation);
            }
            if (violation != null)
                throw new ExpectationViolationException(violation);
            if (method.IsSpecialName && (method.Name.StartsWith("add_", StringComparison.Ordinal) || method.Name.StartsWith("remove_", StringComparison.Ordinal)))
                mock.TrackSubscription(method.Name, args.Length > 0 ? args[0] : null);
            return matched == null ? Expectation.DefaultOf(method.ReturnType) : matched.Run(args);
        }

        private Expectation FindMatch(MockState mock, MethodInfo method, object[] args, ref string violation)
        {
            foreach (object item in m_items)
            {
                Expectation expectation = item as Expectation;
                if (expectation != null)
                {
                    if (expectation.CanAcceptMore && expectation.Matches(mock, method, args))
                        return expectation;
                    continue;
                }
                OrderedGroup group = (OrderedGroup)item;
                Expectation due = null;
                for (int i = group.Position; i < group.Items.Count; i++)
                {
                    Expectation candidate = group.Items[i];
                    if (candidate.CanAcceptMore && candidate.Matches(mock, method, args))
                    {
                        group.Position = i;
                        return candidate;
                    }
                    if (!candidate.IsSatisfied)
                    {
                        due = candidate;
                        break;
                    }
                }
                if (due != null && violation == null)
                {
                    foreach (Expectation candidate in group.Items)
                    {
                        if (candidate != due && candidate.CanAcceptMore && candidate.Matches(mock, method, args))
                        {
                            violation = "Unordered method call! The expected call is: " + due.Describe() +
                                        " but was: " + Expectation.DescribeCall(method, args);
                            break;
                        }
                    }
                }
            }
            return null;
        }

        private string TooMany(MockState mock, MethodInfo method, object[] args)
        {
            foreach (Expectation expectation in AllExpectations())
            {
                if (expectation.Matches(mock, method, args))
                    return " Expected #" + expectation.Max + ", Actual #" + (expectation.Count + 1) + ".";
            }
            return "";
        }

        private IEnumerable<Expectation> AllExpectations()
        {
            foreach (object item in m_items)
            {
                Expectation expectation = item as Expectation;
                if (expectation != null)
                    yield return expectation;
                else
                    foreach (Expectation inGroup in ((OrderedGroup)item).Items)
                        yield return inGroup;
            }
        }

        private void Remove(Expectation expectation)
        {
            if (!m_items.Remove(expectation))
            {
                foreach (object item in m_items)
                {
                    OrderedGroup group = item as OrderedGroup;
                    if (group != null && group.Items.Remove(expectation))
                        break;
                }
            }
        }

        private static string PropertyNameOf(MethodInfo method)
        {
            if (!method.IsSpecialName)
                return null;
            if (method.Name.StartsWith("get_", StringComparison.Ordinal) || method.Name.StartsWith("set_", StringComparison.Ordinal))
                return method.Name.Substring(4);
            return null;
        }

        private sealed class GroupEnd : IDisposable
        {
            private readonly MockRepository m_repository;
            private readonly OrderedGroup m_outer;

            internal GroupEnd(MockRepository repository, OrderedGroup outer)
            {
                m_repository = repository;
                m_outer = outer;
            }

            public void Dispose()
            {
                lock (m_repository.m_sync)
                    m_repository.m_currentGroup = m_outer;
            }
        }
    }
}
