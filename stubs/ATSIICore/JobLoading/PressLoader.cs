// Replacement for the maker's ATSIICore.JobLoading.PressLoader, written from this program's calls.
using PressInterface;

namespace ATSIICore.JobLoading
{
    /// <summary>Gives the press a job is built for.</summary>
    public abstract class PressLoader
    {
        public abstract Press LoadPress(string strPressName);
    }
}
