// Replacement for the maker's AlraLio.ATS.Localization.ResourceBundlePressTool, written from this program's calls.
using AlraLio.Localization;

namespace AlraLio.ATS.Localization
{
    /// <summary>The press tool's text under the name the handheld code uses: the same embedded
    /// "ATSII.PressToolStrings" the program's own ResourceBundlePressTool reads.</summary>
    public static class ResourceBundlePressTool
    {
        private static Bundle s_bundle;

        public static ResourceBundle GetResourceBundlePressTool()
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
                return "ATSII.PressToolStrings";
            }
        }
    }
}
