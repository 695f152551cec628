// Test framework: NMock 1.x's IConstraint (a test on one argument of an expected call), for the NMock replacement's constraints.
namespace NMock
{
    public interface IConstraint
    {
        bool Eval(object val);

        string Message { get; }
    }
}
