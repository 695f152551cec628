// Test framework: replacement for Rhino.Mocks 3.x's SetupResult (a recorded call that may come any number of times and is not verified).
using Rhino.Mocks.Impl;
using Rhino.Mocks.Interfaces;

namespace Rhino.Mocks
{
    public static class SetupResult
    {
        public static IMethodOptions<T> For<T>(T ignored)
        {
            MethodOptions<T> options = new MethodOptions<T>(MockRepository.TakeLastExpectation());
            options.SetRepeat(0, Expectation.Unlimited);
            return options;
        }
    }
}
