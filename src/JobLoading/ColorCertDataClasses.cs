using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;

namespace ATSII.JobLoading
{
    using System;

    /// <summary>
    /// Defines information of a patch to be measured
    /// </summary>
    public class ColorCertPatch
    {
        /// <summary>
        /// Holds 1-based printing unit numbers, paired by position with TintPercents.
        /// </summary>
        public int[] PrintingUnits;
        public int[] TintPercents;

        public ColorBar.EPatchType PatchType;

        internal ColorCertPatch(int[] units, int[] tints, ColorBar.EPatchType patchType)
        {
            PrintingUnits = units;
            TintPercents = tints;
            PatchType = patchType;
        }
        /// <summary>
        /// The parameterless form leaves both arrays null.
        /// </summary>
        public ColorCertPatch()
        {
            PatchType = ColorBar.EPatchType.SolidBW;
        }
    }

    /// <summary>
    /// Defines information of a color to be used as a tolerance for comparing measurment
    /// </summary>
    internal class ColorCertColor
    {
        public String ColorName{get; set;}
        public AlraLio.ColorEnumerations.ColorStructs.CIELABCOORD Lab { get; set; }

        public ColorCertColor(String name)
        {
            ColorName = name;
        }
    }

    /// <summary>
    /// Defines information about a color cert job
    /// </summary>
    internal class ColorCertJob
    {
        public String JobName { get; set; }

        /// <summary>
        /// Color space used for this job (either CIE Lab or CieXyz)
        /// </summary>
        public ECalSpaceType CalSpaceType { get; set; }
 
        /// <summary>
        /// Name of the color bar
        /// </summary>
        public String ColorbarName { get; set; }

        /// <summary>
        /// Name of the substrate used
        /// </summary>
        public String SubstrateName { get; set; }

        /// <summary>
        /// Does the job use the minus paper option for density measurements
        /// </summary>
        public bool UseMinusPaper { get; set; }

        /// <summary>
        /// The illuminant type used for measuring (either D50 or D65)
        /// </summary>
        public string Illuminant { get; set; }

        /// <summary>
        /// The observer angle used for measuring (either 2 or 10)
        /// </summary>
        public string ObserverAngle { get; set; }

        /// <summary>
        ///  The measurement condition to set on the device before measuring
        /// </summary>
        public DeviceMeasurementCondition MeasurementCondition { get; set; }

        /// <summary>
        /// Constructor setting default values
        /// </summary>
        internal ColorCertJob()
        {
            // The default name includes the local creation time, so two jobs made at different
            // moments get different names.
            JobName = String.Format(GetString("ColorCertJob"), System.DateTime.Now.ToString("g"));
            CalSpaceType = AlraLio.ColorEnumerations.ECalSpaceType.CIELAB;
            ColorbarName = GetString("ColorCertColorBar");
            SubstrateName = "";
            UseMinusPaper = false;
            // Defaults are D50 illuminant, 2 degree observer and M0 measurement condition.
            Illuminant = "D50";
            ObserverAngle = "2";
            MeasurementCondition = AlraLio.ColorEnumerations.DeviceMeasurementCondition.M0;
        }

        /// <summary>
        /// Returns the illuminant and observer pair based on the Illuminant and ObserverAngle members
        /// </summary>
        internal EIllumObs IlluminantObserver
        {
            get
            {
                // Only "10" and "2" are accepted; any other angle throws when this is read.
                if (ObserverAngle.Equals("10"))
                {
                    return GetIlluminantForAngle10();
                }
                if (ObserverAngle.Equals("2"))
                {
                    return GetIlluminantForAngle2();
                }
                throw new Exception(string.Format(GetString("ColorCertJobAngleNotSupported"), ObserverAngle));
            }
        }

        /// <summary>
        /// Returns the illuminant and observer pair based on the Illuminant member for 10 degree observer angle
        /// </summary>
        /// <returns></returns>
        private EIllumObs GetIlluminantForAngle10()
        {
            // Matching ignores case; an unrecognised illuminant falls back to D50 rather than
            // failing.
            switch (Illuminant.ToLower())
            {
                case "a":
                    return EIllumObs.IO_A_10;
                case "c":
                    return EIllumObs.IO_C_10;
                case "d50":
                    return EIllumObs.IO_D50_10;
                case "d65":
                    return EIllumObs.IO_D65_10;
                case "d75":
                    return EIllumObs.IO_D75_10;
                case "f11":
                    return EIllumObs.IO_F11_10;
                case "f12":
                    return EIllumObs.IO_F12_10;
                case "f2":
                    return EIllumObs.IO_F2_10;
                case "f7":
                    return EIllumObs.IO_F7_10;
                default:
                    return EIllumObs.IO_D50_10;
            }
        }

        /// <summary>
        /// Returns the illuminant and observer pair based on the Illuminant member for 2 degree observer angles
        /// </summary>
        /// <returns></returns>
        private EIllumObs GetIlluminantForAngle2()
        {
            switch (Illuminant.ToLower())
            {
                case "a":
                    return EIllumObs.IO_A_2;
                case "c":
                    return EIllumObs.IO_C_2;
                case "d50":
                    return EIllumObs.IO_D50_2;
                case "d65":
                    return EIllumObs.IO_D65_2;
                case "d75":
                    return EIllumObs.IO_D75_2;
                case "f11":
                    return EIllumObs.IO_F11_2;
                case "f12":
                    return EIllumObs.IO_F12_2;
                case "f2":
                    return EIllumObs.IO_F2_2;
                case "f7":
                    return EIllumObs.IO_F7_2;
                default:
                    return EIllumObs.IO_D50_2;
            }
        }

        private static string GetString(string keyword)
        {
            return ResourceBundlePressTool.GetResourceBundlePressTool().GetString(keyword);
        }
    }
}
