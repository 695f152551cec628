/*
 * Shared resource bundle for the press tool UI strings, also exposed through IResourceBundle. It
 * does not override ShouldThrowIfKeyNotFound, so the base class setting applies.
 */
using AlraLio.Localization;

namespace ATSII
{
    public class ResourceBundlePressTool : ResourceBundle, IResourceBundle
    {
        private static ResourceBundlePressTool m_resourceBundle;
        private const string RESX_LOCATION = "ATSII.PressToolStrings";

        internal static ResourceBundlePressTool GetResourceBundlePressTool()
        {
            if (m_resourceBundle == null)
            {
                m_resourceBundle = new ResourceBundlePressTool();
            }
            return m_resourceBundle;
        }

        protected override string GetResXStringLocation() 
        {
            return RESX_LOCATION;
        }

        /// <summary>
        /// Looks the key up through the shared instance rather than this one.
        /// </summary>
        public string GetTranslatedString(string key)
        {
            return GetResourceBundlePressTool().GetString(key);
        }

        /// <summary>
        /// Explicit interface member, reachable only through an IResourceBundle reference, and
        /// forwarding to the base KeyExists.
        /// </summary>
        bool IResourceBundle.KeyExists(string key)
        {
            return base.KeyExists(key);
        }
    }
}
