// Test framework: replacement for Rhino.Mocks 3.x's IRepeat<T> (how many times a recorded call is expected).
namespace Rhino.Mocks.Interfaces
{
    public interface IRepeat<T>
    {
        IMethodOptions<T> Twice();

        IMethodOptions<T> Times(int count);

        IMethodOptions<T> Any();

        IMethodOptions<T> AtLeastOnce();
    }
}
