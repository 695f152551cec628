// Test framework: replacement for Rhino.Mocks 3.x's Expect (options of the call just recorded), written from this program's tests.
using Rhino.Mocks.Impl;
using Rhino.Mocks.Interfaces;

namespace Rhino.Mocks
{
    public static class Expect
    {
        /// <summary>Expect.Call(mock.Method(args)): the argument is the recorded call itself.</summary>
        public static IMethodOptions<T> Call<T>(T ignored)
        {
            return new MethodOptions<T>(MockRepository.TakeLastExpectation());
        }
    }
}
