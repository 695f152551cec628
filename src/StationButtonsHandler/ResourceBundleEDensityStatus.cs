// P8: the program's own type, written from this program's calls: the display names of the density
// statuses, from ResourceBundleEDensityStatus.resx beside this file. It stands in namespace ATSII, the
// one namespace both callers see (ATS2App in ATSII, DlgCustomChartEditor in ATSII.Measurement.*).
using AlraLio.ColorEnumerations;
using AlraLio.Localization;

namespace ATSII
{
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
