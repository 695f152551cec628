// Replacement for the maker's ATSIICore.Targets.TargetFactory, written from this program's calls.
namespace ATSIICore.Targets
{
    public class TargetFactory : ITargetFactory
    {
        public virtual TargetInk CreateTargetInk(TargetColor solid, int[] tintPercents, EDeltaECalculation eDeltaECalculation,
            IValidPrintContrast validPrintContrast)
        {
            return new TargetInk(solid, tintPercents, eDeltaECalculation, validPrintContrast, null);
        }

        public virtual TargetOverprint CreateTargetOverprint(TargetColor overprint, EDeltaECalculation eDeltaECalculation)
        {
            return new TargetOverprint(overprint, eDeltaECalculation);
        }

        public virtual Target3ColorOverprint CreateTarget3ColorOverprint(TargetColor overprint, EDeltaECalculation eDeltaECalculation)
        {
            return new Target3ColorOverprint(overprint, eDeltaECalculation);
        }

        public virtual TargetGrayBalance CreateTargetGrayBalance(TargetColor grayBalance, EDeltaECalculation eDeltaECalculation)
        {
            return new TargetGrayBalance(grayBalance, eDeltaECalculation);
        }

        public virtual TargetPaper CreateTargetPaper(TargetColor paper, EDeltaECalculation eDeltaECalculation)
        {
            return new TargetPaper(paper, eDeltaECalculation, null);
        }
    }
}
