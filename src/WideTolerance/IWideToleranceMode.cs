// P8: the program's own type, written from this program's calls (skeleton; P8 fills it in).
namespace ATSII.WideTolerance
{
    /// <summary>
    /// Switches a side's tolerances between normal and wide. (Member added by P4: the job's
    /// ToleranceFactor implements it; P8 owns this type.)
    /// </summary>
    public interface IWideToleranceMode
    {
        void SetWideToleranceMode(bool bIsWide);
    }
}
