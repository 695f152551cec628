using AlraLio.Localization;

namespace ATSII.Localization
{
    /// <summary>
    /// The program's general text bundle under the name some older views use
    /// (Localization.ResourceBundlePressTool from inside ATSII); it is ATSII.ResourceBundlePressTool.
    /// </summary>
    public static class ResourceBundlePressTool
    {
        public static ResourceBundle GetResourceBundlePressTool()
        {
            return ATSII.ResourceBundlePressTool.GetResourceBundlePressTool();
        }
    }
}
