using AlraLio.ColorEnumerations;
using AlraLio.Localization;

namespace ATSII
{
    /// <summary>
    /// The display names of the density statuses, from ResourceBundleEDensityStatus.resx beside
    /// this file (one entry for every spelling of a status). It stands in namespace ATSII, the one
    /// namespace both callers see (ATS2App in ATSII, DlgCustomChartEditor in ATSII.Measurement.*).
    /// </summary>
    public static class ResourceBundleEDensityStatus
    {
        private static Bundle s_bundle;

        public static Bundle GetResourceBundle()
        {
            if (s_bundle == null)
            {
                s_bundle = new Bundle();
            }
            return s_bundle;
        }

        public sealed class Bundle : ResourceBundle
        {
            protected override string GetResXStringLocation()
            {
                return "ATSII.ResourceBundleEDensityStatus";
            }

            /// <summary>The status's name (the enum name itself when the table has none).</summary>
            public string GetString(EDensityStatus densityStatus)
            {
                return GetString(densityStatus.ToString());
            }
        }
    }
}
