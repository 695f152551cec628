// Replacement for the maker's ATSIICore.Inks.ApplicationOptionsMock, written from this program's calls.
using AlraLio.Utility.Application;

namespace ATSIICore.Inks
{
    /// <summary>Application settings for tests: an undefined application type that measures colour and density.</summary>
    public class ApplicationOptionsMock : IApplicationTypeSettings
    {
        public ApplicationOptionsMock()
        {
        }

        public EApplicationType ApplicationType
        {
            get { return EApplicationType.Undefined; }
        }

        public bool IsDensityOnly
        {
            get { return false; }
        }
    }
}
