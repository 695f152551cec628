using System.Collections;
using ATSII.AverageCalculator;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
    /// <summary>
    /// Collects the major elements of an attribute that needs other patches besides its own (the
    /// tint of a dot gain, the overprint of a trap) and the minor elements it is calculated with
    /// (the solid densities), and pairs each major with the closest minor of each kind. One kind
    /// of minor element, or two (the first and second down ink of a trap). Several minors at the
    /// same position are averaged.
    /// </summary>
    public class MajorAndMinorElementCollector : ClosestElementCalculator
    {
        private const int FIRST_MINOR_ELEMENT = 0;
        private const int SECOND_MINOR_ELEMENT = 1;
        private const double DUD_VALUE = -1;

        public MajorAndMinorElementCollector(bool bTwoMinorElements)
            : base(bTwoMinorElements ? 2 : 1, new DoubleAverageCalculator())
        {
        }

        public void AddMajorZoneElement(MajorCalculatedElement majorElement)
        {
            m_MajorElementList.Add(majorElement);
            UpdateLastAddedElementPos(majorElement.GetPos());
        }

        /// <summary>
        /// Adds a minor element when there is one kind of them.
        /// </summary>
        public void AddMinorZoneElement(double dValue, double dPos, int iZoneNumber)
        {
            AddMinorElement(FIRST_MINOR_ELEMENT, dPos, iZoneNumber, dValue);
        }

        /// <summary>
        /// Adds a minor element when there are two kinds of them: the first (true) or the second.
        /// </summary>
        public void AddMinorZoneElement(bool bFirstMinorElement, double dValue, double dPos, int iZoneNumber)
        {
            AddMinorElement(bFirstMinorElement ? FIRST_MINOR_ELEMENT : SECOND_MINOR_ELEMENT, dPos, iZoneNumber, dValue);
        }

        /// <summary>
        /// Returns the major elements that can be calculated now, in the order they were measured;
        /// dMinorElements gets their minor values at the same index. A dud major (value -1) comes
        /// back at once, with no minor values. A major whose minors are not measured yet waits,
        /// unless bProcessRemaining: then one that still has none comes back as a dud.
        /// </summary>
        public MajorCalculatedElement[] GetZoneElements(ref double[][] dMinorElements, bool bProcessRemaining)
        {
            ArrayList majors = new ArrayList();
            ArrayList minors = new ArrayList();
            foreach (MajorCalculatedElement major in m_MajorElementList)
            {
                if (major.GetVal() == DUD_VALUE)
                {
                    majors.Add(major);
                    minors.Add(new double[0]);
                    continue;
                }

                ArrayList minorValues = GetMinorElements(major, bProcessRemaining);
                if (minorValues == null || minorValues.Contains(DUD_VALUE))
                {
                    if (bProcessRemaining)
                    {
                        majors.Add(new MajorCalculatedElement(major.GetPos(), major.GetZoneNumber(), DUD_VALUE));
                        minors.Add(new double[0]);
                    }
                    continue;
                }

                majors.Add(major);
                minors.Add((double[])minorValues.ToArray(typeof(double)));
            }

            dMinorElements = (double[][])minors.ToArray(typeof(double[]));
            return (MajorCalculatedElement[])majors.ToArray(typeof(MajorCalculatedElement));
        }

        public void RemoveProcessedElement(MajorCalculatedElement majorElement)
        {
            RemoveMajorElement(majorElement);
        }
    }
}
