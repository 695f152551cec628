/*
 * Shared resource bundle for the XDS III add-in enum strings; it tells its ResourceBundle base
 * that a missing key should throw.
 */
using AlraLio.Localization;

namespace ATSII
{
    public class ResourceBundleXDSIIIAddinEnums : ResourceBundle
    {
        private static ResourceBundleXDSIIIAddinEnums m_resourceBundle;
        private const string RESX_LOCATION = "ATSII.XDSIIIAddinEnumStrings";

        public ResourceBundleXDSIIIAddinEnums()
        {
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same one on later calls; other
        /// instances can still be constructed.
        /// </summary>
        internal static ResourceBundle GetResourceBundleXDSIIIAddinEnums()
        {
            if (m_resourceBundle == null)
            {
                m_resourceBundle = new ResourceBundleXDSIIIAddinEnums();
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
