// Test framework: replacement for Rhino.Mocks 3.x's IMethodOptions<T> (what a recorded call answers, how its arguments match, how often it comes).
using System;
using Rhino.Mocks.Constraints;

namespace Rhino.Mocks.Interfaces
{
    public interface IMethodOptions<T>
    {
        IMethodOptions<T> Return(T objToReturn);

        IMethodOptions<T> Throw(Exception exception);

        IMethodOptions<T> IgnoreArguments();

        IMethodOptions<T> Constraints(params AbstractConstraint[] constraints);

        IRepeat<T> Repeat { get; }

        /// <summary>The delegate (of the method's signature) runs in place of the call; its result is returned.</summary>
        IMethodOptions<T> Do(Delegate action);

        /// <summary>The property keeps the value last set (at first the value given to Return, if any).</summary>
        IMethodOptions<T> PropertyBehavior();

        /// <summary>For a recorded event subscription: raises that event on the handlers added while replaying.</summary>
        IEventRaiser GetEventRaiser();
    }
}
