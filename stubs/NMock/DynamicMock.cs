// Test framework: replacement for NMock 1.x's DynamicMock (a Castle DynamicProxy of an interface or a class with virtual members).
using System;
using Castle.DynamicProxy;
using Rhino.Mocks.Impl;

namespace NMock
{
    public class DynamicMock : Mock
    {
        public DynamicMock(Type type)
            : base(type.Name)
        {
            Interceptor interceptor = new Interceptor(this);
            MockInstance = ProxyFactory.Create(type, null, interceptor);
            interceptor.Constructing = false;
        }

        private sealed class Interceptor : IInterceptor
        {
            private readonly Mock m_mock;
            internal bool Constructing = true;

            internal Interceptor(Mock mock)
            {
                m_mock = mock;
            }

            public void Intercept(IInvocation invocation)
            {
                bool passThrough = Constructing || invocation.Method.GetBaseDefinition().DeclaringType == typeof(object);
                if (passThrough && !invocation.Method.IsAbstract)
                    invocation.Proceed();
                else if (passThrough)
                    invocation.ReturnValue = DefaultOf(invocation.Method.ReturnType);
                else
                    invocation.ReturnValue = m_mock.Invoke(invocation.Method, invocation.Arguments);
            }
        }
    }
}
