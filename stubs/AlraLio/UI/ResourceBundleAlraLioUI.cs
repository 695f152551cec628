// Replacement for the maker's AlraLio.UI.ResourceBundleAlraLioUI, written from this program's
// calls: the translated text of the maker's controls, from ResourceBundleAlraLioUI.resx beside it.
using AlraLio.Localization;

namespace AlraLio.UI
{
    public class ResourceBundleAlraLioUI : ResourceBundle
    {
        private const string RESX_LOCATION = "AlraLio.UI.ResourceBundleAlraLioUI";
        private static ResourceBundleAlraLioUI s_resourceBundle;

        public static ResourceBundleAlraLioUI GetResourceBundleAlraLioUI()
        {
            if (s_resourceBundle == null)
            {
                s_resourceBundle = new ResourceBundleAlraLioUI();
            }
            return s_resourceBundle;
        }

        protected override string GetResXStringLocation()
        {
            return RESX_LOCATION;
        }
    }
}
