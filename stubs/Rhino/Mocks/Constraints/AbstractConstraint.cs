// Test framework: replacement for Rhino.Mocks 3.x's AbstractConstraint (a test on one argument of a recorded call).
namespace Rhino.Mocks.Constraints
{
    public abstract class AbstractConstraint
    {
        public abstract bool Eval(object obj);

        /// <summary>Says what the constraint expects (shown when a call does not match).</summary>
        public abstract string Message { get; }
    }
}
