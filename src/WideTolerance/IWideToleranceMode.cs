namespace ATSII.WideTolerance
{
    /// <summary>
    /// Switches a side's tolerances between normal and wide.
    /// </summary>
    public interface IWideToleranceMode
    {
        void SetWideToleranceMode(bool bIsWide);
    }
}
