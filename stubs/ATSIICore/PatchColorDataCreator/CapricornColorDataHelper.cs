// Replacement for the maker's ATSIICore.PatchColorDataCreator.CapricornColorDataHelper, written from this program's calls.
using System.Linq;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.SpotMeasurement;
using ATSIICore.Util;

namespace ATSIICore.PatchColorDataCreator
{
    /// <summary>
    /// Colour data of the Capricorn instrument's readings: the reflectances as measured (M0) and
    /// the densities, through the polarisation filter (condition P) when the instrument has full
    /// optics. Densities the instrument sent with a spot reading are kept; otherwise they are
    /// computed from the reflectances.
    /// </summary>
    public class CapricornColorDataHelper : ICapricornColorDataHelper
    {
        public ColorData CreateColorDataFromSpotMeasurement(TCapricornSpotMeasurement spotMeasurement, bool isDensityOnly,
            EOpticsType opticsType, EDensityStatus densityStatus, EIllumObs illumObs)
        {
            bool polarized = IsPolarized(opticsType) && HasValues(spotMeasurement.PolarizedReflectances);
            DENSITYSTRUCT measured = polarized ? spotMeasurement.MeasuredPolarizedDensity : spotMeasurement.MeasuredDensity;
            double[] densityRefls = polarized ? spotMeasurement.PolarizedReflectances : spotMeasurement.Reflectances;
            DENSITYSTRUCT density = HasValues(measured) || !HasValues(densityRefls)
                ? measured : ColorLib.ReflToDensities(densityRefls, null, densityStatus);
            return Create(spotMeasurement.Reflectances, density, isDensityOnly, polarized, densityStatus, illumObs);
        }

        public ColorData CreateColorDataFromPaperMeasurement(CapricornPaperMeasurement paperMeasurement, EIllumObs illumObs,
            EDensityStatus densityStatus, EOpticsType opticsType)
        {
            TCapricornPaperMeasurement paper = paperMeasurement.MeasurementData;
            double[] refls = HasValues(paper.PaperReflsM0) ? paper.PaperReflsM0 : paper.PaperReflsM1;
            bool polarized = IsPolarized(opticsType) && HasValues(paper.PaperReflsM3);
            double[] densityRefls = polarized ? paper.PaperReflsM3 : refls;
            DENSITYSTRUCT density = HasValues(densityRefls)
                ? ColorLib.ReflToDensities(densityRefls, null, densityStatus) : new DENSITYSTRUCT();
            return Create(refls, density, false, polarized, densityStatus, illumObs);
        }

        private static ColorData Create(double[] refls, DENSITYSTRUCT density, bool isDensityOnly, bool polarized,
            EDensityStatus densityStatus, EIllumObs illumObs)
        {
            DeviceMeasurementCondition densityCondition = polarized ? DeviceMeasurementCondition.P : DeviceMeasurementCondition.M0;
            if (isDensityOnly || !HasValues(refls))
            {
                return new ColorData(density.v, density.c, density.m, density.y, densityStatus, ECalSpaceType.NoType, densityCondition);
            }
            return new ColorData(refls, density.v, density.c, density.m, density.y, illumObs, densityStatus, ECalSpaceType.NoType,
                DeviceMeasurementCondition.M0, densityCondition);
        }

        private static bool IsPolarized(EOpticsType opticsType)
        {
            return opticsType == EOpticsType.FULL;
        }

        private static bool HasValues(double[] values)
        {
            return values != null && values.Any(v => v != 0.0);
        }

        private static bool HasValues(DENSITYSTRUCT density)
        {
            return density.v != 0.0 || density.c != 0.0 || density.m != 0.0 || density.y != 0.0;
        }
    }
}
