/*
 * Holds the positions edited in the XY position dialog and writes them into up to three position
 * stores: a top tier, a bottom tier and the defaults. A color bar counts as two-tier only while a
 * top store is set. Until the first Save, the getters report the defaults; afterwards they report
 * the bottom store. Save writes X unchanged to every store and offsets only the top tier's Y
 * values by the gap.
 */
using ColorBar;
using GenericGUI;
using System.Windows.Forms;

namespace ATSII.XYPosition
{
    /// <summary>
    /// Models control points used for mapping color target.
    /// </summary>
    public class XYPositionModel : IXYPositionModel
    {
        /// <summary>
        /// Top tier store. Null means a single-tier color bar, and then IsTwoTierCB is false and no
        /// gap is applied.
        /// </summary>
        private IManualTrackingPositions m_manualTrackingPosTop;
        private IManualTrackingPositions m_manualTrackingPosBottom;
        private IManualTrackingPositions m_manualTrackingDefaults;
        /// <summary>
        /// Set by Save and never cleared. It decides which store the getters read for the rest of
        /// this model's life.
        /// </summary>
        private bool m_bHasSaved;

        public XYPositionModel(IManualTrackingPositions manualTrackingPosTop, IManualTrackingPositions manualTrackingPosBottom, IManualTrackingPositions manualTrackingDefaults)
        {
            m_manualTrackingPosTop = manualTrackingPosTop;
            m_manualTrackingPosBottom = manualTrackingPosBottom;
            m_manualTrackingDefaults = manualTrackingDefaults;

            if (IsTwoTierCB())
            {
                ValidateColorBarGap();
            }
            m_bHasSaved = false;
        }

        private void ValidateColorBarGap()
        {
        }

        /// <summary>
        /// Reinitializes the color bar definition.
        /// </summary>
        /// <param name="bTop"></param>
        /// <param name="manualTrackingPos"></param>
        public void ReinitColorBarDefinitions(bool bTop, IManualTrackingPositions manualTrackingPos)
        {
            // Replaces one tier's store, and later reads and saves use the new one. Passing null
            // for the top tier makes the bar single-tier from then on. Because m_bHasSaved is not
            // reset, after a save the getters read the new bottom store.
            if (bTop)
            {
                m_manualTrackingPosTop = manualTrackingPos;
            }
            else
            {
                m_manualTrackingPosBottom = manualTrackingPos;
            }
        }
        /// <summary>
        /// Writes the top tier first, then the bottom, then the defaults, so if a store throws
        /// partway, the earlier writes remain. Example: X1 10, X2 50, Y1 5, Y2 8 and gap 3 give top
        /// Y values of 8 and 11 and bottom and default Y values of 5 and 8. X is 10 and 50 in every
        /// store.
        /// </summary>
        public void Save(double dX1Position, double dX2Position, double dY1Position, double dY2Position, double dColorBarGap)
        {
            // With a single tier, the gap value passed in has no effect.
            if (m_manualTrackingPosTop != null)
            {
                m_manualTrackingPosTop.X1Position = dX1Position;
                m_manualTrackingPosTop.X2Position = dX2Position;
                m_manualTrackingPosTop.Y1Position = dY1Position + dColorBarGap;
                m_manualTrackingPosTop.Y2Position = dY2Position + dColorBarGap;
            }
            // The bottom store and the defaults are used without a null check.
            m_manualTrackingPosBottom.X1Position = dX1Position;
            m_manualTrackingPosBottom.X2Position = dX2Position;
            m_manualTrackingPosBottom.Y1Position = dY1Position;
            m_manualTrackingPosBottom.Y2Position = dY2Position;
            m_manualTrackingDefaults.X1Position = dX1Position;
            m_manualTrackingDefaults.X2Position = dX2Position;
            m_manualTrackingDefaults.Y1Position = dY1Position;
            m_manualTrackingDefaults.Y2Position = dY2Position;
            m_bHasSaved = true;
        }
        public bool IsValid(double X1Position, double X2Position)
        {
            // Only the X order is checked, and X2 must be strictly greater. X1 20 with X2 20
            // fails, and Y values are never checked.
            return ((X2Position - X1Position) > 0.0);
        }
        /// <summary>
        /// Returns boolean inidating if cb is two tiered.
        /// </summary>
        /// <returns></returns>
        public bool IsTwoTierCB()
        {
            return m_manualTrackingPosTop != null;
        }
        /// <summary>
        /// First X Position
        /// </summary>
        public double X1Position
        {
            // Before any save, these getters return the defaults, so the dialog first opens with
            // them. After a save, they return the bottom tier values, which carry no gap offset.
            get {
                if (m_bHasSaved)
                {
                    return m_manualTrackingPosBottom.X1Position;
                }
                else
                {
                    return m_manualTrackingDefaults.X1Position;
                }            
            }
        }
        /// <summary>
        /// Second X Position
        /// </summary>
        public double X2Position
        {
            get {
                if (m_bHasSaved)
                {
                    return m_manualTrackingPosBottom.X2Position;
                }
                else
                {
                    return m_manualTrackingDefaults.X2Position;
                }            
            }
        }
        /// <summary>
        /// First Y Position
        /// </summary>
        public double Y1Position
        {
            get {
                if (m_bHasSaved)
                {
                    return m_manualTrackingPosBottom.Y1Position;
                }
                else
                {
                    return m_manualTrackingDefaults.Y1Position;
                }
            }
        }
        /// <summary>
        /// Second Y Position
        /// </summary>
        public double Y2Position
        {
            get {
                if (m_bHasSaved)
                {
                    return m_manualTrackingPosBottom.Y2Position;
                }
                else
                {
                    return m_manualTrackingDefaults.Y2Position;
                }
            }
        }
        /// <summary>
        /// Color Bar Gap
        /// </summary>
        public double ColorBarGap
        {
            get
            {
                // Always zero, so a two-tier dialog opens with a gap of 0.
                return 0.0;
            }
        }
    }
}
