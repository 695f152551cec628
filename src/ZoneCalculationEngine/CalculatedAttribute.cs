using ATSIICore.TargetTolerance;

namespace ATSII.ZoneCalculationEngine
{
    /// <summary>
    /// The values calculated for one attribute in one zone: the actual values (the trait decides
    /// their layout, e.g. delta E, L*, a*, b* for delta E traits), their differences from the
    /// targets, the tolerance status of each value, and the verbal colour of the zone.
    /// </summary>
    public class CalculatedAttribute : NullAttribute
    {
        private double[] m_dActualValues;
        private double[] m_dDifferenceValues;
        private EToleranceStatus[] m_eTarTolStatuses;
        private EToleranceStatus m_eTarTolStatus;
        private string m_strVerbalColor = string.Empty;

        public CalculatedAttribute(int iZone) : base(iZone)
        {
        }

        /// <summary>
        /// Null differences mean they are not known yet; the averager adds them once the zone's
        /// values are averaged.
        /// </summary>
        public void AddValues(double[] dActualValues, double[] dDifferenceValues)
        {
            m_dActualValues = dActualValues;
            m_dDifferenceValues = dDifferenceValues;
        }

        public double[] ActualValues
        {
            get { return m_dActualValues; }
        }

        public double[] DifferenceValues
        {
            get { return m_dDifferenceValues; }
        }

        /// <summary>
        /// Keeps the status of each value; the determiner (the attribute's trait) picks the one
        /// that stands for the whole attribute.
        /// </summary>
        public void SetTarTolStatuses(EToleranceStatus[] eTarTolStatuses, IPrimaryToleranceStatusDeterminer primaryStatusDeterminer)
        {
            m_eTarTolStatuses = eTarTolStatuses;
            m_eTarTolStatus = primaryStatusDeterminer.GetPrimaryToleranceStatus(eTarTolStatuses);
        }

        public EToleranceStatus[] TarTolStatuses
        {
            get { return m_eTarTolStatuses; }
        }

        public EToleranceStatus TarTolStatus
        {
            get { return m_eTarTolStatus; }
        }

        public string GetVerbalColor()
        {
            return m_strVerbalColor;
        }

        public void SetVerbalColor(string strVerbalColor)
        {
            m_strVerbalColor = strVerbalColor;
        }
    }
}
