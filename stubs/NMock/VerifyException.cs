// Test framework: the failure of the NMock 1.x replacement (unexpected call, wrong arguments, expected call missing).
using System;

namespace NMock
{
    internal sealed class VerifyException : Exception
    {
        internal VerifyException(string message)
            : base(message)
        {
        }
    }
}
