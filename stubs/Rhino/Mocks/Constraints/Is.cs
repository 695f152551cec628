// Test framework: replacement for Rhino.Mocks 3.x's Is constraints (Equal, NotNull, Same, TypeOf, Matching), written from this program's tests.
using System;
using Rhino.Mocks.Impl;

namespace Rhino.Mocks.Constraints
{
    /// <summary>
    /// Rhino.Mocks 3.x's Is also has Null, Anything, NotEqual, GreaterThan and LessThan, which this
    /// stub lacks.
    /// </summary>
    public static class Is
    {
        public static AbstractConstraint Equal(object obj)
        {
            return new Test(arg => Expectation.ArgEquals(obj, arg), "equal to " + (obj ?? "null"));
        }

        public static AbstractConstraint NotNull()
        {
            return new Test(arg => arg != null, "not null");
        }

        public static AbstractConstraint Same(object obj)
        {
            return new Test(arg => ReferenceEquals(obj, arg), "same as " + (obj ?? "null"));
        }

        public static AbstractConstraint TypeOf(Type type)
        {
            return new Test(type.IsInstanceOfType, "type of {" + type.FullName + "}");
        }

        public static AbstractConstraint Matching<T>(Predicate<T> predicate)
        {
            return new Test(arg => arg is T && predicate((T)arg), "matching a predicate on " + typeof(T).Name);
        }

        private sealed class Test : AbstractConstraint
        {
            private readonly Predicate<object> m_test;
            private readonly string m_message;

            internal Test(Predicate<object> test, string message)
            {
                m_test = test;
                m_message = message;
            }

            public override bool Eval(object obj)
            {
                return m_test(obj);
            }

            public override string Message
            {
                get { return m_message; }
            }
        }
    }
}
