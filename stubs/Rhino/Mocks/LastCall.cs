// Test framework: replacement for Rhino.Mocks 3.x's LastCall (options of the call just recorded, e.g. a void call or an event subscription).
using System;
using Rhino.Mocks.Constraints;
using Rhino.Mocks.Impl;
using Rhino.Mocks.Interfaces;

namespace Rhino.Mocks
{
    public static class LastCall
    {
        public static IMethodOptions<object> IgnoreArguments()
        {
            return Options().IgnoreArguments();
        }

        public static IMethodOptions<object> Constraints(params AbstractConstraint[] constraints)
        {
            return Options().Constraints(constraints);
        }

        public static IMethodOptions<object> Throw(Exception exception)
        {
            return Options().Throw(exception);
        }

        public static IEventRaiser GetEventRaiser()
        {
            return Options().GetEventRaiser();
        }

        /// <summary>The options of the last call recorded on this mock.</summary>
        public static IMethodOptions<object> On(object mockedInstance)
        {
            Expectation last = MockRepository.StateOf(mockedInstance).LastExpectation;
            if (last == null)
                throw new InvalidOperationException("No call was recorded on this mock.");
            return new MethodOptions<object>(last);
        }

        private static IMethodOptions<object> Options()
        {
            return new MethodOptions<object>(MockRepository.LastExpectation);
        }
    }
}
