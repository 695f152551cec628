/*
 * Shared resource bundle for the ITrax error-ID strings; like the other error bundles, it answers
 * true when its ResourceBundle base asks whether a missing key should throw.
 */
using AlraLio.Localization;

namespace ATSII
{
    public class ResourceBundleITraxErrors : ResourceBundle
    {
        private static ResourceBundleITraxErrors m_resourceBundle;
        private const string RESX_LOCATION = "ATSII.ITrax_ErrorIDStrings";

        public ResourceBundleITraxErrors()
        {
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same one on every later call.
        /// </summary>
        internal static ResourceBundle GetResourceBundleITraxErrors()
        {
            if (m_resourceBundle == null)
                {
                     m_resourceBundle = new ResourceBundleITraxErrors();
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
