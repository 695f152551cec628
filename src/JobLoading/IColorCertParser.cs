namespace ATSII.JobLoading
{
    /// <summary>
    /// A parsed colour-certification job file (the CCJ XML or the CGATS form).
    /// </summary>
    public interface IColorCertParser
    {
    }
}
