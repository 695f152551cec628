// Replacement for the maker's ATSIICore.JobList.ResourceBundleATSIICore, written from this program's calls.
using AlraLio.Localization;

namespace ATSIICore.JobList
{
    /// <summary>The core library's own messages (embedded ATSIICoreStrings.resx beside this file).</summary>
    public static class ResourceBundleATSIICore
    {
        private static Bundle s_bundle;

        public static ResourceBundle GetResourceBundle()
        {
            if (s_bundle == null)
            {
                s_bundle = new Bundle();
            }
            return s_bundle;
        }

        private class Bundle : ResourceBundle
        {
            protected override string GetResXStringLocation()
            {
                return "ATSII.stubs.ATSIICore.JobList.ATSIICoreStrings";
            }
        }
    }
}
