// Replacement for the maker's AlraLio.XdsIII.ResourceBundleXDSIIIErrors, written from this program's calls.
using AlraLio.Localization;

namespace AlraLio.XdsIII
{
    /// <summary>
    /// Texts of the instrument connection's error ids, from ResourceBundleXDSIIIErrors.resx beside this file.
    /// An id without text throws, and the callers fall back to their own message. The table holds the
    /// ids the connections here raise (0: EventManager's invalid sheet length).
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
                return "AlraLio.XdsIII.ResourceBundleXDSIIIErrors";
            }

            protected override bool ShouldThrowIfKeyNotFound()
            {
                return true;
            }
        }
    }
}
