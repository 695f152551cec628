// Replacement for the maker's ATSIICore.Sheets.AverageCalculatedValue, written from this program's calls.
using ATSIICore.Standards.G7;

namespace ATSIICore.Sheets
{
    /// <summary>
    /// The average of an attribute over a zone: up to four values (e.g. L*, a*, b* and ΔE of a
    /// ΔE attribute, or the single value of a density).
    /// </summary>
    public class AverageCalculatedValue
    {
        private readonly Values m_actualValue;

        public AverageCalculatedValue(double dValue)
            : this(dValue, double.NaN, double.NaN, double.NaN)
        {
        }

        public AverageCalculatedValue(double dValue1, double dValue2, double dValue3, double dValue4)
        {
            m_actualValue = new Values(dValue1, dValue2, dValue3, dValue4);
        }

        public Values ActualValue
        {
            get { return m_actualValue; }
        }

        /// <summary>The values of an average and what kind of value it is.</summary>
        public class Values
        {
            internal Values(double dValue1, double dValue2, double dValue3, double dValue4)
            {
                DValue1 = dValue1;
                DValue2 = dValue2;
                DValue3 = dValue3;
                DValue4 = dValue4;
                EValueType = EAverageCalculatedValueType.eValue;
            }

            public double DValue1 { get; private set; }
            public double DValue2 { get; private set; }
            public double DValue3 { get; private set; }
            public double DValue4 { get; private set; }
            public EAverageCalculatedValueType EValueType { get; private set; }
        }
    }
}
