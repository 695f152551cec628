/*
 * Holds ink-well entries, each a unit number with two key/density pairs, and formats them as text.
 * Entries sort by unit number only. The formatter turns an array of them into either a
 * space-separated list of unit numbers or the concatenated detail blocks, keeping the array's
 * order.
 */
using AlraLio.Localization;
using System.Text;
using System;

namespace ATSII.Profile
{
    public class ProfileOutOfToleranceInkWell : IComparable
    {
        private int m_inkWell;
        private int m_iKey1;
        private int m_iKey2;
        private double m_dDensity1;
        private double m_dDensity2;

        public ProfileOutOfToleranceInkWell(int iInkWell, int iKey1, int iKey2, double dDensity1, double dDensity2)
        {
            m_inkWell = iInkWell;
            m_iKey1 = iKey1;
            m_iKey2 = iKey2;
            m_dDensity1 = dDensity1;
            m_dDensity2 = dDensity2;
        }

        public virtual int InkWellNumber
        {
            get { return m_inkWell; }
        }

        /// <summary>
        /// Produces three lines: the unit, then each key with its density, the last two indented by
        /// a tab. Densities use the current culture's "N" number format.
        /// </summary>
        public override string ToString()
        {
            ResourceBundle rb = ResourceBundlePressTool.GetResourceBundlePressTool();
            return string.Format(rb.GetString("Unit {0}"), InkWellNumber) + Environment.NewLine + "\t"
                   + string.Format(rb.GetString("Key {0}"), m_iKey1) + "\t" + string.Format(rb.GetString("Density {0}"), m_dDensity1.ToString("N")) + Environment.NewLine + "\t"
                   + string.Format(rb.GetString("Key {0}"), m_iKey2) + "\t" + string.Format(rb.GetString("Density {0}"), m_dDensity2.ToString("N"));
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // Any argument that is null or not a ProfileOutOfToleranceInkWell throws
            // ArgumentException; keys and densities play no part in the order.
            ProfileOutOfToleranceInkWell otherObj = obj as ProfileOutOfToleranceInkWell;
            if(otherObj == null)
            {
                throw new ArgumentException("Invalid argument");
            }

            return InkWellNumber.CompareTo(otherObj.InkWellNumber);
        }

        #endregion
    }

    public class ProfileOutOfToleranceInkWellsFormatter
    {
        private ProfileOutOfToleranceInkWell[] m_profileOutOfToleranceInkWells;

        public ProfileOutOfToleranceInkWellsFormatter(ProfileOutOfToleranceInkWell[] profileOutOfToleranceInkWells)
        {
            m_profileOutOfToleranceInkWells = profileOutOfToleranceInkWells;
        }

        public virtual string GetInkWellsThatAreOutOfTolerance()
        {
            StringBuilder allInkWells = new StringBuilder();

            // Entries appear in array order, not sorted, so units 4 and 2 give "4 2". TrimEnd
            // removes the final space, and an empty array gives an empty string.
            foreach (ProfileOutOfToleranceInkWell inkWell in m_profileOutOfToleranceInkWells)
            {
                allInkWells.Append(inkWell.InkWellNumber);
                allInkWells.Append(" ");
            }

            return allInkWells.ToString().TrimEnd();
        }

        public virtual string GetDetails()
        {
            StringBuilder allDetails = new StringBuilder();

            foreach (ProfileOutOfToleranceInkWell inkWell in m_profileOutOfToleranceInkWells)
            {
                // Blocks are separated by a line break, and TrimEnd drops the last one.
                allDetails.Append(inkWell.ToString());
                allDetails.Append(Environment.NewLine);
            }

            return allDetails.ToString().TrimEnd();
        }
    }
}
