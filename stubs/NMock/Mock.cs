// Test framework: replacement for NMock 1.x's Mock (expectations by method name, checked as the calls come), written from this program's tests.
using System;
using System.Collections.Generic;
using System.Reflection;
using NMock.Constraints;

namespace NMock
{
    /// <summary>
    /// Expectations are kept per method name (a property's accessors go by the property's name) and
    /// met in the order they were set for that name; arguments are values (compared with Equals) or
    /// constraints, and an expectation given no arguments accepts any. A call beyond the expected
    /// ones fails; a call of a method never expected returns the value set up with SetupResult, or
    /// the default value, or fails when the mock is Strict. Verify fails while an expected call is
    /// missing, or when a call failed earlier (even if the code under test caught that failure).
    /// </summary>
    public class Mock
    {
        private readonly Dictionary<string, Queue<ExpectedCall>> m_expected = new Dictionary<string, Queue<ExpectedCall>>();
        private readonly Dictionary<string, object> m_results = new Dictionary<string, object>();
        private readonly HashSet<string> m_noCalls = new HashSet<string>();
        private readonly List<string> m_failures = new List<string>();
        private readonly string m_name;

        internal Mock(string name)
        {
            m_name = name;
        }

        public virtual object MockInstance { get; protected set; }

        /// <summary>When true, a call of a method that has no expectation and no set-up result fails.</summary>
        public bool Strict { get; set; }

        public void Expect(string methodName, params object[] args)
        {
            Add(methodName, new ExpectedCall(args, null, null));
        }

        public void ExpectAndReturn(string methodName, object result, params object[] args)
        {
            Add(methodName, new ExpectedCall(args, result, null));
        }

        public void ExpectNoCall(string methodName, params Type[] argTypes)
        {
            lock (m_expected)
                m_noCalls.Add(methodName);
        }

        /// <summary>The method answers returnVal to any number of calls.</summary>
        public void SetupResult(string methodName, object returnVal, params Type[] argTypes)
        {
            lock (m_expected)
                m_results[methodName] = returnVal;
        }

        public void Verify()
        {
            List<string> failures = new List<string>();
            lock (m_expected)
            {
                failures.AddRange(m_failures);
                foreach (KeyValuePair<string, Queue<ExpectedCall>> pair in m_expected)
                {
                    if (pair.Value.Count > 0)
                        failures.Add(m_name + "." + pair.Key + "() was expected " + pair.Value.Count + " more time(s) but was not called");
                }
            }
            if (failures.Count > 0)
                throw new VerifyException(string.Join(Environment.NewLine, failures));
        }

        internal object Invoke(MethodInfo method, object[] args)
        {
            string name = NameOf(method);
            ExpectedCall call = null;
            object result = null;
            string failure = null;
            lock (m_expected)
            {
                Queue<ExpectedCall> queue;
                bool expected = m_expected.TryGetValue(name, out queue);
                if (m_noCalls.Contains(name))
                    failure = m_name + "." + name + "() was called but no call was expected";
                else if (expected && queue.Count > 0)
                    call = queue.Dequeue();
                else if (m_results.TryGetValue(name, out result))
                    return Coerce(result, method.ReturnType);
                else if (expected)
                    failure = m_name + "." + name + "() was called more times than expected";
                else if (Strict)
                    failure = m_name + "." + name + "() was called but not expected";
                else
                    return DefaultOf(method.ReturnType);
                if (failure == null)
                    failure = call.Check(m_name + "." + name, args);
                if (failure != null)
                    m_failures.Add(failure);
            }
            if (failure != null)
                throw new VerifyException(failure);
            if (call.Exception != null)
                throw call.Exception;
            return Coerce(call.Result, method.ReturnType);
        }

        private void Add(string methodName, ExpectedCall call)
        {
            lock (m_expected)
            {
                Queue<ExpectedCall> queue;
                if (!m_expected.TryGetValue(methodName, out queue))
                    m_expected[methodName] = queue = new Queue<ExpectedCall>();
                queue.Enqueue(call);
            }
        }

        private static string NameOf(MethodInfo method)
        {
            if (method.IsSpecialName && (method.Name.StartsWith("get_", StringComparison.Ordinal) || method.Name.StartsWith("set_", StringComparison.Ordinal)))
                return method.Name.Substring(4);
            return method.Name;
        }

        private static object Coerce(object value, Type type)
        {
            return value ?? DefaultOf(type);
        }

        internal static object DefaultOf(Type type)
        {
            return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
        }

        private sealed class ExpectedCall
        {
            private readonly IConstraint[] m_constraints;
            internal readonly object Result;
            internal readonly Exception Exception;

            internal ExpectedCall(object[] args, object result, Exception exception)
            {
                if (args == null)
                    args = new object[] { null };
                m_constraints = new IConstraint[args.Length];
                for (int i = 0; i < args.Length; i++)
                    m_constraints[i] = args[i] as IConstraint ?? new IsEqual(args[i]);
                Result = result;
                Exception = exception;
            }

            /// <summary>Null when the arguments meet the expectation, else what went wrong.</summary>
            internal string Check(string name, object[] args)
            {
                if (m_constraints.Length == 0)
                    return null;
                if (m_constraints.Length != args.Length)
                    return name + "() was called with " + args.Length + " argument(s), " + m_constraints.Length + " expected";
                for (int i = 0; i < args.Length; i++)
                {
                    if (!m_constraints[i].Eval(args[i]))
                        return name + "() argument " + i + ": expected " + m_constraints[i].Message + " but was <" + (args[i] ?? "null") + ">";
                }
                return null;
            }
        }
    }
}
