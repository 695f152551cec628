// Replacement for the maker's ATSIICore.ResourceBundlePressTool, written from this program's calls.
using AlraLio.Localization;

namespace ATSIICore
{
    /// <summary>The core library's way to the PressTool strings: the program's own PressTool bundle.</summary>
    public static class ResourceBundlePressTool
    {
        public static ResourceBundle GetResourceBundlePressTool()
        {
            return ATSII.ResourceBundlePressTool.GetResourceBundlePressTool();
        }
    }
}
