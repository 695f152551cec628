// Replacement for the maker's ATSIICore.IDeltaEParameters, written from this program's calls.
namespace ATSIICore
{
    /// <summary>The ΔE formula of a job and the weights of the CMC, CIE94 and CIE2000 formulas.</summary>
    public interface IDeltaEParameters
    {
        EDeltaECalculation GetDefaultDeltaECalculation();
        double GetLDeltaECMC();
        double GetCDeltaECMC();
        double GetLDeltaECIE94();
        double GetCDeltaECIE94();
        double GetKL();
        double GetKC();
        double GetKH();
    }
}
