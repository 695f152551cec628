// Test framework: the failure of the Rhino.Mocks 3.x replacement (unexpected call, call out of order, expected call missing).
using System;

namespace Rhino.Mocks.Exceptions
{
    internal sealed class ExpectationViolationException : Exception
    {
        internal ExpectationViolationException(string message)
            : base(message)
        {
        }
    }
}
