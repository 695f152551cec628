// Test framework: the options of one recorded call in the Rhino.Mocks 3.x replacement (Return, Throw, Repeat, constraints, Do, property behaviour, event raiser).
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Rhino.Mocks.Constraints;
using Rhino.Mocks.Interfaces;

namespace Rhino.Mocks.Impl
{
    internal sealed class MethodOptions<T> : IMethodOptions<T>, IRepeat<T>
    {
        private readonly Expectation m_expectation;

        internal MethodOptions(Expectation expectation)
        {
            m_expectation = expectation;
        }

        public IMethodOptions<T> Return(T objToReturn)
        {
            m_expectation.ReturnValue = objToReturn;
            m_expectation.HasReturn = true;
            return this;
        }

        public IMethodOptions<T> Throw(Exception exception)
        {
            m_expectation.ToThrow = exception;
            return this;
        }

        public IMethodOptions<T> IgnoreArguments()
        {
            m_expectation.IgnoreArgs = true;
            return this;
        }

        public IMethodOptions<T> Constraints(params AbstractConstraint[] constraints)
        {
            int count = m_expectation.Method.GetParameters().Length;
            if (constraints.Length != count)
                throw new InvalidOperationException("The number of constraints (" + constraints.Length +
                    ") is not the number of the method's parameters (" + count + "): " + m_expectation.Describe());
            m_expectation.ArgConstraints = constraints;
            return this;
        }

        public IRepeat<T> Repeat
        {
            get { return this; }
        }

        public IMethodOptions<T> Do(Delegate action)
        {
            m_expectation.Action = action;
            return this;
        }

        public IMethodOptions<T> PropertyBehavior()
        {
            m_expectation.Mock.Repository.MakeProperty(m_expectation);
            return this;
        }

        public IEventRaiser GetEventRaiser()
        {
            MethodInfo method = m_expectation.Method;
            if (!method.IsSpecialName || !method.Name.StartsWith("add_", StringComparison.Ordinal))
                throw new InvalidOperationException("The last call was not an event subscription: " + m_expectation.Describe());
            return new EventRaiser(m_expectation.Mock, method.Name.Substring(4));
        }

        /// <summary>
        /// Of the repeat options only Twice, Times(count), Any and AtLeastOnce are given here;
        /// Rhino.Mocks 3.x also has Once, Never, AtMostOnce and Times(min, max).
        /// </summary>
        IMethodOptions<T> IRepeat<T>.Twice()
        {
            return SetRepeat(2, 2);
        }

        IMethodOptions<T> IRepeat<T>.Times(int count)
        {
            return SetRepeat(count, count);
        }

        IMethodOptions<T> IRepeat<T>.Any()
        {
            return SetRepeat(0, Expectation.Unlimited);
        }

        IMethodOptions<T> IRepeat<T>.AtLeastOnce()
        {
            return SetRepeat(1, Expectation.Unlimited);
        }

        internal IMethodOptions<T> SetRepeat(int min, int max)
        {
            m_expectation.Mock.Repository.SetRepeat(m_expectation, min, max);
            return this;
        }
    }

    /// <summary>Calls the handlers that were added to one event of a mock.</summary>
    internal sealed class EventRaiser : IEventRaiser
    {
        private readonly MockState m_mock;
        private readonly string m_eventName;

        internal EventRaiser(MockState mock, string eventName)
        {
            m_mock = mock;
            m_eventName = eventName;
        }

        public void Raise(params object[] args)
        {
            foreach (Delegate handler in m_mock.HandlersOf(m_eventName))
                InvokeHandler(handler, args);
        }

        internal static void InvokeHandler(Delegate handler, object[] args)
        {
            try
            {
                handler.DynamicInvoke(args ?? new object[] { null });
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }
    }
}
