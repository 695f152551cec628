// Test framework: replacement for Rhino.Mocks 3.x's IEventRaiser (raises a mock's event, or a listener it was given, on the handlers the code under test added).
namespace Rhino.Mocks.Interfaces
{
    public interface IEventRaiser
    {
        void Raise(params object[] args);
    }
}
