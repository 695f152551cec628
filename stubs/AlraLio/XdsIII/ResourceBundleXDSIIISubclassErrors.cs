// Replacement for the maker's AlraLio.XdsIII.ResourceBundleXDSIIISubclassErrors, written from this program's calls.
using AlraLio.Localization;

namespace AlraLio.XdsIII
{
    /// <summary>
    /// Texts of the instrument connection's error subclass ids, from ResourceBundleXDSIIISubclassErrors.resx beside this file.
    /// An id without text throws, and the callers fall back to their own message. The table holds the
    /// ids the connections here raise (0: EventManager's invalid sheet length).
    /// </summary>
    public static class ResourceBundleXDSIIISubclassErrors
    {
        private static Bundle s_bundle;

        public static ResourceBundle GetResourceBundleXDSIIISubclassErrors()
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
                return "AlraLio.XdsIII.ResourceBundleXDSIIISubclassErrors";
            }

            protected override bool ShouldThrowIfKeyNotFound()
            {
                return true;
            }
        }
    }
}
