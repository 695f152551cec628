// Test framework: replacement for NMock 1.x's IsTypeOf constraint (the argument is an instance of the type).
using System;

namespace NMock.Constraints
{
    public class IsTypeOf : IConstraint
    {
        private readonly Type m_type;

        public IsTypeOf(Type type)
        {
            m_type = type;
        }

        public bool Eval(object val)
        {
            return m_type.IsInstanceOfType(val);
        }

        public string Message
        {
            get { return "typeof <" + m_type.FullName + ">"; }
        }
    }
}
