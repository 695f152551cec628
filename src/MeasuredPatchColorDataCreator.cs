/*
 * Turns a measured patch record from either of two instrument formats into ColorData. In
 * TPatchMeasuredV2, a Lab of exactly (-1, -1, -1) marks a patch without colour data. That case,
 * and any density-only request, produces density-only data from tM0Density. Otherwise the
 * reflectances come from the colour measurement condition, and the densities are recomputed from
 * the reflectance set named by the density condition. For TCapricornPatchMeasured, the optics type
 * decides between plain and polarized densities and which measurement condition each set is tagged
 * with, and any other optics type throws. Both formats map their measured cal-space type through
 * MeasuredCalSpaceTypeUtility.
 */
using System;
using ATSIICore;
using ATSIICore.Measurement.Capricorn;
using PressToolMessaging;
using AlraLio.ColorEnumerations;
using ColorStructs = AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;
using AlraLio.Utility;

namespace ATSII
{
    public class MeasuredPatchColorDataCreator
    {
        /// <summary>
        /// The two conditions are independent: colour picks the stored reflectances, density picks
        /// which reflectances the densities are derived from.
        /// </summary>
        public ColorData CreateColorData(TPatchMeasuredV2 tPatch, EIllumObs illumObs, EDensityStatus densityStatus, bool bIsDensityOnly, DeviceMeasurementCondition colorMeasurementCondition, DeviceMeasurementCondition densMeasurementCondition)
        {
            ColorData colorData;
            // A patch without Lab takes the density-only path, even when the caller asked for full
            // colour data.
            if (IsLabSet(tPatch.tM0Lab) == false)
            {
                // The caller's density condition becomes the tag, but the values are read from
                // tM0Density.
                colorData = BuildDensityOnlyColorData(tPatch, densityStatus, densMeasurementCondition);
            }
            else
            {
                if (bIsDensityOnly == true)
                {
                    colorData = BuildDensityOnlyColorData(tPatch, densityStatus, densMeasurementCondition);
                }
                else
                {
                    // M0 is the starting choice. M1 switches to dM1Refls and UV_EXCLUDED to
                    // dM3Refls, and any other condition keeps the M0 set.
                    double[] reflectances = tPatch.dM0Refls;
                    if (colorMeasurementCondition == DeviceMeasurementCondition.M1)
                    {
                        reflectances = tPatch.dM1Refls;
                    }
                    else if (colorMeasurementCondition == DeviceMeasurementCondition.UV_EXCLUDED)
                    {
                        reflectances = tPatch.dM3Refls;
                    }


                    // If the density condition is none of M0, M1 or UV_EXCLUDED, the struct is
                    // never computed and keeps its default-initialized fields.
                    ColorStructs.DENSITYSTRUCT denseStruct = new ColorStructs.DENSITYSTRUCT();
                    if (densMeasurementCondition == DeviceMeasurementCondition.M0)
                    {
                        denseStruct = ColorLib.ReflToDensities(tPatch.dM0Refls, null, densityStatus);
                    }
                    else if (densMeasurementCondition == DeviceMeasurementCondition.M1)
                    {
                        denseStruct = ColorLib.ReflToDensities(tPatch.dM1Refls, null, densityStatus);
                    }
                    else if (densMeasurementCondition == DeviceMeasurementCondition.UV_EXCLUDED)
                    {
                        denseStruct = ColorLib.ReflToDensities(tPatch.dM3Refls, null, densityStatus);
                    }

                    // The full constructor takes the reflectances and the visual, cyan, magenta
                    // and yellow densities, tagged with both measurement conditions.
                    colorData = new ColorData(reflectances, denseStruct.v, denseStruct.c, denseStruct.m, denseStruct.y, illumObs, densityStatus,
                        GetCalSpaceType(tPatch), colorMeasurementCondition, densMeasurementCondition);

                }
            }

            return colorData;

        }

        /// <summary>
        /// Unlike the V2 overload, this one does not check Lab and has no per-call conditions. The
        /// optics type alone sets which density set is used and how it is tagged.
        /// </summary>
        public ColorData CreateColorData(TCapricornPatchMeasured tPatch, EIllumObs illumObs, EDensityStatus densityStatus, bool bIsDensityOnly, EOpticsType instrumentOpticsType)
        {
            ColorData colorData;
            // Scattered-light optics uses the plain Density values, and every set is tagged M0.
            if (instrumentOpticsType == EOpticsType.ONLY_SCATTERED_LIGHT)
            {
                if (bIsDensityOnly == true)
                {
                    colorData = new ColorData(tPatch.Density.v, tPatch.Density.c, tPatch.Density.m,
                        tPatch.Density.y, densityStatus, GetCalSpaceType(tPatch), DeviceMeasurementCondition.M0);
                }

                else
                {
                    colorData = new ColorData(tPatch.Reflectances, tPatch.Density.v, tPatch.Density.c, tPatch.Density.m,
                        tPatch.Density.y, illumObs, densityStatus, GetCalSpaceType(tPatch), DeviceMeasurementCondition.M0, DeviceMeasurementCondition.M0);
                }
            }
            else if (instrumentOpticsType == EOpticsType.FULL)
            {
                if (bIsDensityOnly == true)
                {
                    colorData = new ColorData(tPatch.DensityPolarized.v, tPatch.DensityPolarized.c, tPatch.DensityPolarized.m,
                        tPatch.DensityPolarized.y, densityStatus, GetCalSpaceType(tPatch), DeviceMeasurementCondition.UV_EXCLUDED);
                }

                else
                {
                    colorData = new ColorData(tPatch.Reflectances, tPatch.DensityPolarized.v, tPatch.DensityPolarized.c, tPatch.DensityPolarized.m,
                   tPatch.DensityPolarized.y, illumObs, densityStatus, GetCalSpaceType(tPatch), DeviceMeasurementCondition.M0, DeviceMeasurementCondition.UV_EXCLUDED);
                }
            }
            else
            {
                // Any optics type other than the two handled ones stops the conversion here.
                throw new ApplicationException(string.Format("Optics Type [{0}] is not supported", instrumentOpticsType));
            }

            return colorData;
        }

        /// <summary>
        /// The overloads differ only in the field name each format uses for the measured cal-space
        /// type.
        /// </summary>
        private static ECalSpaceType GetCalSpaceType(TCapricornPatchMeasured tPatch)
        {
            return MeasuredCalSpaceTypeUtility.GetCalSpaceType(tPatch.MeasuredCalSpaceType);
        }

        private static ECalSpaceType GetCalSpaceType(TPatchMeasuredV2 tPatch)
        {
            return MeasuredCalSpaceTypeUtility.GetCalSpaceType(tPatch.tMeasuredCalSpaceType);
        }

        private static ColorData BuildDensityOnlyColorData(TPatchMeasuredV2 tPatch, EDensityStatus densityStatus, DeviceMeasurementCondition densMeasurementCondition)
        {
            return new ColorData(tPatch.tM0Density.v, tPatch.tM0Density.c, tPatch.tM0Density.m,
                        tPatch.tM0Density.y, densityStatus, GetCalSpaceType(tPatch), densMeasurementCondition);
        }

        /// <summary>
        /// Returns false only when all three components compare equal to -1 under Compare.IsEqual.
        /// A partial marker such as (-1, 0, -1) still counts as set.
        /// </summary>
        private static bool IsLabSet(ColorStructs.CIELABCOORD lab)
        {
            if (Compare.IsEqual(lab.L, -1) && Compare.IsEqual(lab.a, -1) && Compare.IsEqual(lab.b, -1))
            {
                return false;
            }

            return true;
        }

    }
}
