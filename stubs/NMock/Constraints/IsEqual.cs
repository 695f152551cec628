// Test framework: replacement for NMock 1.x's IsEqual constraint (Equals; arrays and collections item by item).
using Rhino.Mocks.Impl;

namespace NMock.Constraints
{
    public class IsEqual : IConstraint
    {
        private readonly object m_compareTo;

        public IsEqual(object compareTo)
        {
            m_compareTo = compareTo;
        }

        public bool Eval(object val)
        {
            return Expectation.ArgEquals(m_compareTo, val);
        }

        public string Message
        {
            get { return "<" + (m_compareTo ?? "null") + ">"; }
        }
    }
}
