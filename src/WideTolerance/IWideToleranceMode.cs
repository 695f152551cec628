namespace ATSII.WideTolerance
{
    /// <summary>
    /// Switches a side's tolerances between normal and wide (the job's ToleranceFactor of that
    /// side).
    /// </summary>
    public interface IWideToleranceMode
    {
        void SetWideToleranceMode(bool bIsWide);
    }
}
