// Test framework: one recorded call of the Rhino.Mocks 3.x replacement: which call, how its arguments match, how often, and what it answers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using Rhino.Mocks.Constraints;

namespace Rhino.Mocks.Impl
{
    internal sealed class Expectation
    {
        internal const int Unlimited = int.MaxValue;

        internal readonly MockState Mock;
        internal readonly MethodInfo Method;
        internal readonly object[] Args;
        internal bool IgnoreArgs;
        internal AbstractConstraint[] ArgConstraints;
        internal int Min = 1;
        internal int Max = 1;
        internal int Count;
        internal bool HasReturn;
        internal object ReturnValue;
        internal Exception ToThrow;
        internal Delegate Action;

        internal Expectation(MockState mock, MethodInfo method, object[] args)
        {
            Mock = mock;
            Method = method;
            Args = (object[])args.Clone();
        }

        internal bool CanAcceptMore
        {
            get { return Count < Max; }
        }

        internal bool IsSatisfied
        {
            get { return Count >= Min; }
        }

        internal bool Matches(MockState mock, MethodInfo method, object[] args)
        {
            if (mock != Mock || !SameMethod(Method, method))
                return false;
            ParameterInfo[] parameters = method.GetParameters();
            if (ArgConstraints != null)
            {
                for (int i = 0; i < args.Length; i++)
                {
                    if (!ArgConstraints[i].Eval(args[i]))
                        return false;
                }
                return true;
            }
            if (IgnoreArgs)
                return true;
            for (int i = 0; i < args.Length; i++)
            {
                if (parameters[i].IsOut)
                    continue;
                if (!ArgEquals(Args[i], args[i]))
                    return false;
            }
            return true;
        }

        /// <summary>Answers a matched call: runs the Do delegate, throws, or returns the value set.</summary>
        internal object Run(object[] args)
        {
            if (Action != null)
            {
                try
                {
                    object result = Action.DynamicInvoke(args);
                    return Method.ReturnType == typeof(void) ? null : result;
                }
                catch (TargetInvocationException ex)
                {
                    ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                    throw;
                }
            }
            if (ToThrow != null)
                throw ToThrow;
            // A call recorded on a method that returns a value, with no Return, Throw or Do,
            // answers the type's default in this stub; Rhino.Mocks 3.x instead rejects such a
            // recording with "Previous method requires a return value or an exception to throw".
            return HasReturn && ReturnValue != null ? ReturnValue : DefaultOf(Method.ReturnType);
        }

        internal string Describe()
        {
            if (ArgConstraints != null)
            {
                List<string> texts = new List<string>();
                foreach (AbstractConstraint constraint in ArgConstraints)
                    texts.Add(constraint.Message);
                return Method.DeclaringType.Name + "." + Method.Name + "(" + string.Join(", ", texts) + ");";
            }
            if (IgnoreArgs)
                return Method.DeclaringType.Name + "." + Method.Name + "(any arguments);";
            return DescribeCall(Method, Args);
        }

        internal static string DescribeCall(MethodInfo method, object[] args)
        {
            StringBuilder text = new StringBuilder();
            text.Append(method.DeclaringType.Name).Append('.').Append(method.Name).Append('(');
            for (int i = 0; i < args.Length; i++)
            {
                if (i > 0)
                    text.Append(", ");
                object arg = args[i];
                text.Append(arg == null ? "null" : arg is string ? "\"" + arg + "\"" : arg.ToString());
            }
            return text.Append(");").ToString();
        }

        internal static bool SameMethod(MethodInfo a, MethodInfo b)
        {
            if (a == b)
                return true;
            if (a.MetadataToken != b.MetadataToken || a.Module != b.Module || a.DeclaringType != b.DeclaringType)
                return false;
            if (!a.IsGenericMethod)
                return true;
            Type[] ga = a.GetGenericArguments(), gb = b.GetGenericArguments();
            for (int i = 0; i < ga.Length; i++)
            {
                if (ga[i] != gb[i])
                    return false;
            }
            return true;
        }

        /// <summary>Arguments match by Equals; arrays and other collections match element by element.</summary>
        internal static bool ArgEquals(object expected, object actual)
        {
            if (expected == null || actual == null)
                return expected == null && actual == null;
            if (ReferenceEquals(expected, actual))
                return true;
            ICollection expectedItems = expected as ICollection;
            ICollection actualItems = actual as ICollection;
            if (expectedItems != null && actualItems != null)
            {
                if (expectedItems.Count != actualItems.Count)
                    return false;
                IEnumerator e = expectedItems.GetEnumerator(), a = actualItems.GetEnumerator();
                while (e.MoveNext() && a.MoveNext())
                {
                    if (!ArgEquals(e.Current, a.Current))
                        return false;
                }
                return true;
            }
            return expected.Equals(actual);
        }

        internal static object DefaultOf(Type type)
        {
            return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
        }
    }

    /// <summary>Expectations recorded inside Ordered(): they must be met in the order recorded.</summary>
    internal sealed class OrderedGroup
    {
        internal readonly List<Expectation> Items = new List<Expectation>();
        internal int Position;
    }
}
