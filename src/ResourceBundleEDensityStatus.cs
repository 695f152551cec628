using System.Collections.Generic;
using AlraLio.ColorEnumerations;

namespace ATSII
{
    /// <summary>
    /// The names of the density statuses as the job and chart panels show them. The enumeration
    /// has several names for one status, so the shown name comes from this table, not from the
    /// value's own name; Empty shows nothing.
    /// </summary>
    public class ResourceBundleEDensityStatus
    {
        private static readonly ResourceBundleEDensityStatus m_resourceBundle = new ResourceBundleEDensityStatus();

        private static readonly Dictionary<EDensityStatus, string> m_names = new Dictionary<EDensityStatus, string>
        {
            { EDensityStatus.StatusT, "Status T" },
            { EDensityStatus.StatusE, "Status E" },
            { EDensityStatus.Status_A, "Status A" },
            { EDensityStatus.eDensityStatus_DIN16536, "Status I" },
            { EDensityStatus.StatusAT, "Status A/T" },
            { EDensityStatus.EABS, "Status E (absolute)" },
            { EDensityStatus.NDEN, "NDen" },
            { EDensityStatus.Polarized, "Polarized" },
            { EDensityStatus.Unpolarized, "Unpolarized" },
            { EDensityStatus.Empty, "" },
            { EDensityStatus.Unknown, "Unknown" },
            { EDensityStatus.DEFAULT, "Default" },
        };

        private ResourceBundleEDensityStatus()
        {
        }

        public static ResourceBundleEDensityStatus GetResourceBundle()
        {
            return m_resourceBundle;
        }

        /// <summary>
        /// A value outside the table is shown as its number.
        /// </summary>
        public string GetString(EDensityStatus densityStatus)
        {
            string name;
            return m_names.TryGetValue(densityStatus, out name) ? name : ((int)densityStatus).ToString();
        }
    }
}
