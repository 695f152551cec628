// Replacement for the maker's ATSIICore.Targets.ITargetFactory, written from this program's calls.
namespace ATSIICore.Targets
{
    /// <summary>
    /// Makes the target of a colour of the job, for the targets dialog to edit.
    /// </summary>
    public interface ITargetFactory
    {
        TargetInk CreateTargetInk(TargetColor solid, int[] tintPercents, EDeltaECalculation eDeltaECalculation,
            IValidPrintContrast validPrintContrast);
        TargetOverprint CreateTargetOverprint(TargetColor overprint, EDeltaECalculation eDeltaECalculation);
        Target3ColorOverprint CreateTarget3ColorOverprint(TargetColor overprint, EDeltaECalculation eDeltaECalculation);
        TargetGrayBalance CreateTargetGrayBalance(TargetColor grayBalance, EDeltaECalculation eDeltaECalculation);
        TargetPaper CreateTargetPaper(TargetColor paper, EDeltaECalculation eDeltaECalculation);
    }
}
