// Replacement for the maker's AlraLio.XdsIII.ResourceBundleXDSIIIErrors, written from this program's calls.
using AlraLio.Localization;

namespace AlraLio.XdsIII
{
    /// <summary>
    /// Texts of the instrument connection's error ids, from the embedded resources
    /// "AlraLio.XdsIII.XDSIIIErrorsStrings". An id without text throws, and the callers fall back to
    /// their own message; no text of these ids is known here, so every id falls back.
    /// </summary>
    public static class ResourceBundleXDSIIIErrors
    {
        private static Bundle s_bundle;

        public static ResourceBundle GetResourceBundleXDSIIIErrors()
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
                return "AlraLio.XdsIII.XDSIIIErrorsStrings";
            }

            protected override bool ShouldThrowIfKeyNotFound()
            {
                return true;
            }
        }
    }
}
