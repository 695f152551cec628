// Test framework: replacement for Rhino.Mocks 3.x's List constraints (List.Equal: the same items in the same order).
using System.Collections;
using System.Linq;

namespace Rhino.Mocks.Constraints
{
    /// <summary>
    /// Rhino.Mocks 3.x's List also has IsIn, OneOf, Count and Element, which this stub lacks.
    /// </summary>
    public static class List
    {
        public static AbstractConstraint Equal(IEnumerable collection)
        {
            return new ItemsEqual(collection);
        }

        private sealed class ItemsEqual : AbstractConstraint
        {
            private readonly IEnumerable m_expected;

            internal ItemsEqual(IEnumerable expected)
            {
                m_expected = expected;
            }

            public override bool Eval(object obj)
            {
                IEnumerable actual = obj as IEnumerable;
                if (actual == null)
                    return false;
                object[] expectedItems = m_expected.Cast<object>().ToArray();
                object[] actualItems = actual.Cast<object>().ToArray();
                if (expectedItems.Length != actualItems.Length)
                    return false;
                for (int i = 0; i < expectedItems.Length; i++)
                {
                    if (!Equals(expectedItems[i], actualItems[i]))
                        return false;
                }
                return true;
            }

            public override string Message
            {
                get { return "equal to collection [" + string.Join(", ", m_expected.Cast<object>()) + "]"; }
            }
        }
    }
}
