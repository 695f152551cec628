// Test framework: hands every call on a Rhino.Mocks-style proxy (Castle DynamicProxy) or delegate mock to its repository.
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Castle.DynamicProxy;

namespace Rhino.Mocks.Impl
{
    internal sealed class MockInterceptor : IInterceptor
    {
        private readonly MockState m_state;

        internal MockInterceptor(MockState state)
        {
            m_state = state;
        }

        public void Intercept(IInvocation invocation)
        {
            Func<object> proceed = null;
            if (!invocation.Method.IsAbstract)
                proceed = delegate { invocation.Proceed(); return invocation.ReturnValue; };
            invocation.ReturnValue = m_state.Repository.Intercept(m_state, invocation.Method, invocation.Arguments, proceed);
        }

        /// <summary>A delegate of the given type whose every call goes to the repository as a call of Invoke.</summary>
        internal static Delegate CreateDelegateMock(Type delegateType, MockState state)
        {
            MethodInfo invoke = delegateType.GetMethod("Invoke");
            ParameterExpression[] parameters = invoke.GetParameters()
                .Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            DelegateCall target = new DelegateCall(state, invoke);
            Expression call = Expression.Call(Expression.Constant(target), typeof(DelegateCall).GetMethod("Invoke"),
                Expression.NewArrayInit(typeof(object), parameters.Select(p => (Expression)Expression.Convert(p, typeof(object)))));
            Expression body = invoke.ReturnType == typeof(void) ? call : Expression.Convert(call, invoke.ReturnType);
            return Expression.Lambda(delegateType, body, parameters).Compile();
        }

        internal sealed class DelegateCall
        {
            private readonly MockState m_state;
            private readonly MethodInfo m_invoke;

            internal DelegateCall(MockState state, MethodInfo invoke)
            {
                m_state = state;
                m_invoke = invoke;
            }

            public object Invoke(object[] args)
            {
                object result = m_state.Repository.Intercept(m_state, m_invoke, args, null);
                return result ?? Expectation.DefaultOf(m_invoke.ReturnType);
            }
        }
    }
}
