namespace ATSII.BestMatch
{
    /// <summary>
    /// The best match of one colour in one zone: its delta E, how much of the dot is paper, and
    /// the patch values before and after. FileWriterVisitor writes it to the CLC file.
    /// </summary>
    public class BestMatchDataForZone
    {
        public BestMatchDataForZone(string strColorName, string strColorGroupName, int iZone, double dDeltaE,
            double dPercentPaper, double dModifiedPatch, double dSourcePatch)
        {
            ColorName = strColorName;
            ColorGroupName = strColorGroupName;
            Zone = iZone;
            DeltaE = dDeltaE;
            PercentPaper = dPercentPaper;
            ModifiedPatch = dModifiedPatch;
            SourcePatch = dSourcePatch;
        }

        public string ColorName { get; private set; }
        public string ColorGroupName { get; private set; }
        public int Zone { get; private set; }
        public double DeltaE { get; private set; }
        public double PercentPaper { get; private set; }
        public double ModifiedPatch { get; private set; }
        public double SourcePatch { get; private set; }
    }
}
