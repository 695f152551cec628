namespace ATSII.ZoneCalculationEngine
{
    /// <summary>
    /// The attribute of one zone that has no value (a dud, or nothing to calculate). Calculated
    /// attributes derive from it, so every zone of a generator holds one of these.
    /// </summary>
    public class NullAttribute
    {
        private readonly int m_iZone;

        public NullAttribute(int iZone)
        {
            m_iZone = iZone;
        }

        public int Zone
        {
            get { return m_iZone; }
        }
    }
}
