// Replacement for the maker's ATSIICore.Util.IExternalJobOptions, written from this program's calls.
using ATSII.View.JobSetup;

namespace ATSIICore.Util
{
    /// <summary>
    /// Where jobs made by other programs come from.
    /// </summary>
    public interface IExternalJobOptions
    {
        string GetColorCertExternalJobDirectory();
        EExternalJobType GetExternalJobType(bool isBelrero);
    }
}
