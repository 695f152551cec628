/*
 * Shared resource bundle for the ATSII error-ID strings; it answers true to the base class's
 * question of whether a missing key should throw.
 */
using AlraLio.Localization;

namespace ATSII
{
    public class ResourceBundleATSIIErrors : ResourceBundle
    {
        private static ResourceBundleATSIIErrors m_resourceBundle;
        private const string RESX_LOCATION = "ATSII.ATSII_ErrorIDStrings";

        /// <summary>
        /// Creates the instance on the first call and returns that same instance afterwards; the
        /// implicit public constructor still allows separate instances.
        /// </summary>
        internal static ResourceBundle GetResourceBundleATSIIErrors()
        {
            if (m_resourceBundle == null)
            {
                m_resourceBundle = new ResourceBundleATSIIErrors();
            }
            return m_resourceBundle;
        }

        protected override string GetResXStringLocation()
        {
            return RESX_LOCATION;
        }

        protected override bool ShouldThrowIfKeyNotFound()
        {
            return true;
        }
    }
}
