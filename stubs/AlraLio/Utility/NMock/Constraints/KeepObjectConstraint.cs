// Replacement for the maker's test helper AlraLio.Utility.NMock.Constraints.KeepObjectConstraint: an NMock constraint that keeps the argument it is given.
using System;

namespace AlraLio.Utility.NMock.Constraints
{
    /// <summary>Accepts an argument of the given type and keeps it (EvalObject), e.g. a listener to call later.</summary>
    public class KeepObjectConstraint : global::NMock.IConstraint
    {
        private readonly Type m_type;

        public KeepObjectConstraint(Type type)
        {
            m_type = type;
        }

        public object EvalObject { get; private set; }

        public bool Eval(object val)
        {
            if (!m_type.IsInstanceOfType(val))
                return false;
            EvalObject = val;
            return true;
        }

        public string Message
        {
            get { return "an object of type <" + m_type.FullName + "> to keep"; }
        }
    }
}
