// Test framework: makes the proxies of the Rhino.Mocks and NMock replacements with Castle DynamicProxy.
using System;
using System.Reflection;
using System.Runtime.Serialization;
using Castle.DynamicProxy;

namespace Rhino.Mocks.Impl
{
    internal static class ProxyFactory
    {
        private static readonly ProxyGenerator s_generator = new ProxyGenerator();

        /// <summary>
        /// An interface proxy, or a class proxy (its virtual members intercepted) built with the
        /// given constructor arguments; a class without a parameterless constructor and no
        /// arguments given gets an instance whose constructor never ran.
        /// </summary>
        internal static object Create(Type type, object[] ctorArgs, IInterceptor interceptor)
        {
            if (type.IsInterface)
                return s_generator.CreateInterfaceProxyWithoutTarget(type, interceptor);
            const BindingFlags instance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            if ((ctorArgs != null && ctorArgs.Length > 0) || type.GetConstructor(instance, null, Type.EmptyTypes, null) != null)
                return s_generator.CreateClassProxy(type, ctorArgs ?? new object[0], interceptor);
            Type proxyType = s_generator.ProxyBuilder.CreateClassProxyType(type, Type.EmptyTypes, ProxyGenerationOptions.Default);
            object proxy = FormatterServices.GetUninitializedObject(proxyType);
            proxyType.GetField("__interceptors", instance).SetValue(proxy, new[] { interceptor });
            return proxy;
        }
    }
}
