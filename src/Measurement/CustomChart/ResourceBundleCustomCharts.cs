/*
 * Supplies custom-chart strings from the ATSII.CustomChartStrings resource location, exposing
 * lookup and KeyExists through public and explicit interface methods.
 */
using AlraLio.Localization;

namespace ATSII.Measurement.CustomChart
{
    public class ResourceBundleCustomCharts : ResourceBundle, IResourceBundle
    {
        protected override string GetResXStringLocation()
        {
            return "ATSII.CustomChartStrings";
        }

        public string GetTranslatedString(string key)
        {
            return GetString(key);
        }
        bool IResourceBundle.KeyExists(string key) {
            return KeyExists(key);
        }
    }
}
