/*
 * Judges whether a measured patch's colour is close enough to its expected colour, with both
 * colours expressed in CIE LCh. IsDud builds the target and measured LCh values and classifies
 * each as chromatic when its chroma exceeds 15. It then returns the inverse of IsColorSimilarImpl.
 * IsColorSimilarImpl first applies a DE94 limit, then applies hue, chroma or lightness checks
 * chosen by the pair of chromatic flags. Callers are expected to widen the base tolerances with
 * AdjustColorTolerancesForPatchType before calling IsDud.
 */
using System;
using ATSIICore;
using ATSIICore.Inks;
using ATSII.Measurement.ZoneControl.Util;
using ColorBar;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;

namespace ATSII.Measurement.ZoneControl.DudDetection
{
    internal class DudDetector
    {
        /// <summary>
        /// Scales the tolerances in place by patch type; other types keep the values passed in.
        /// With a hue tolerance of 10 and a chroma tolerance of 4: Flextone or gray gives 15 and 6,
        /// IDOT or colour max density wedge gives 25 and 6, and plain colour gives 20 and 6.
        /// </summary>
        public void AdjustColorTolerancesForPatchType(ref double dAchromaTol, ref double dHueTol, EPatchType patchType)
        {
            if ((patchType == EPatchType.etpkFlextone) | (patchType == EPatchType.etpkGray))
            {
                // flextone and graybal blob are difficult to print with accurate hues
                dAchromaTol = dAchromaTol * 1.5;
                dHueTol = dHueTol * 1.5;
            }
            else if ((patchType == EPatchType.etpkIDOT) | (patchType == EPatchType.etpkColorMaxDensityWedge))
            {
                // W2W IDOT and 5 Colorant Dmax wedge very difficult to print at JCBand white point
                // see DT 3-2988 for details
                dAchromaTol = dAchromaTol * 1.5;
                dHueTol = dHueTol * 2.5;
            }
            else if (patchType == EPatchType.etpkColor)
            {
                // 5 Colorant maxes are very difficult to print at JCBand white point
                dAchromaTol = dAchromaTol * 1.5;
                dHueTol = dHueTol * 2.0;
            }
        }

        /// <summary>
        /// Returns true when the patch is a dud. The measured reflectances and the expected colour
        /// are both taken to LCh under the same illuminant/observer, so the comparison is made in
        /// one colour space.
        /// </summary>
        public bool IsDud(ColorData expectedColorData,
            double[] measuredRefls, EPatchType patchType,
            double chromaTolerance, double hueTolerance,
            double lightnessTolerance, bool entireColorBarMonoChromatic,
            bool entireColorBarChromatic, bool allGrayTintInksPresent,
            EIllumObs illumObs, double deltaEThreshold)
        {
            var measuredLCh = ColorLib.ReflToCIELCh(measuredRefls, illumObs);
            var targetLCh = CalculateTargetLCh(expectedColorData, patchType, allGrayTintInksPresent, illumObs);

            bool bIsPatchChromatic, bIsTargetChromatic;
            // When a wedge's gray tint inks are all present, both colours are forced achromatic.
            // The target chroma is also zeroed in CalculateTargetLCh, so only the chroma
            // difference and the DE94 gate apply.
            if ((patchType == EPatchType.etpkColorMaxDensityWedge) & allGrayTintInksPresent)
            {
                // Don't check Color ref since it may not be an accurate colorless color
                bIsPatchChromatic = false;
                bIsTargetChromatic = false;
            }
            else
            {
                // The 15-unit chroma threshold splits chromatic from achromatic. A target with C
                // 22 and a measurement with C 9 fall into the mixed branch of IsColorSimilarImpl.
                bIsTargetChromatic = (targetLCh.C > 15.0);
                bIsPatchChromatic = (measuredLCh.C > 15.0);
            }

            return !IsColorSimilarImpl(targetLCh,
                bIsTargetChromatic, measuredLCh,
                bIsPatchChromatic, chromaTolerance,
                hueTolerance, lightnessTolerance,
                entireColorBarMonoChromatic,
                entireColorBarChromatic, deltaEThreshold);
        }

        private bool IsColorSimilarImpl(CIELCHCOORD targetLCh, bool bIsRefChromatic,
            CIELCHCOORD measuredLCh, bool bPatchIsChromatic,
            double dAchromaCheck, double dSanityCheckHueTol,
            double dSanityCheckLTolerance, bool bAllMonocramatic,
            bool bAllChromatic, double deltaEThreshold)
        {
            // Weights of 1 and 1 are passed to the DE94 calculation. This gate comes first, so
            // even a patch that would pass the hue and chroma checks is rejected when it lies
            // beyond the threshold.
            double dDE94 = ColorLib.LChToDE94(ref targetLCh, ref measuredLCh, 1, 1);

            if (dDE94 > deltaEThreshold)
            {
                return false;
            }

            // Both chromatic: hue is always compared, and lightness is compared only when the
            // caller flags the whole bar as chromatic.
            if (bIsRefChromatic & bPatchIsChromatic)
            {
                // user originally asked for simple lightness check on chromatic only colorbars
                if ((bAllChromatic) && (CalculateDeltaL(measuredLCh.L, targetLCh.L) > dSanityCheckLTolerance))
                {
                    return false;
                }

                // always do simple hue checks on chromatic patches
                if (CalculateDeltaHue(measuredLCh.h, targetLCh.h) > dSanityCheckHueTol)
                {
                    return false;
                }
            }
            else if ((!bIsRefChromatic) && (!bPatchIsChromatic))
            {
                // always do achromatic patch checks
                var dDeltaChroma = CalculateDeltaC(measuredLCh.C, targetLCh.C);
                var dDeltaL = CalculateDeltaL(measuredLCh.L, targetLCh.L);

                if (dDeltaChroma > dAchromaCheck)
                {
                    return false;
                }

                // sanity check mostly for idot and colored dmax wedge
                if ((bAllMonocramatic) && (dDeltaL > dSanityCheckLTolerance))
                {
                    return false;
                }
            }
            else
            {
                // cant all be chromatic the ref is chromatic, but the patch measured is not,
                // then both the hue and chroma must within tolerances                
                var dDeltaChroma = CalculateDeltaC(measuredLCh.C, targetLCh.C);
                // Mixed case: the patch must match the target both in hue and in chroma. For
                // example, target h 30 C 20 against measured h 38 C 12 with tolerances 20 and 6
                // fails on chroma, because 8 is greater than 6.
                if ((CalculateDeltaHue(measuredLCh.h, targetLCh.h) > dSanityCheckHueTol) ||
                    (dDeltaChroma > dAchromaCheck))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Prefers spectral reflectances when the expected colour has them and otherwise falls back
        /// to its stored Lab.
        /// </summary>
        private static CIELCHCOORD CalculateTargetLCh(
            ColorData expectedColorData,
            EPatchType ePatchType,
            bool bAllGrayTintInksPresent,
            EIllumObs eIllumOb)
        {
            if (expectedColorData.IsReflsAvailable())
            {
                if ((ePatchType == EPatchType.etpkColorMaxDensityWedge) & bAllGrayTintInksPresent)
                {
                    var expectedTargetLAB = ColorLib.ReflToCIELab(expectedColorData.GetRefls(), eIllumOb);

                    // Nullify chroma for "colorless color"
                    expectedTargetLAB.a = 0.0;
                    expectedTargetLAB.b = 0.0;
                    return ColorLib.CIELabToCIELCh(ref expectedTargetLAB);
                }

                return ColorLib.ReflToCIELCh(expectedColorData.GetRefls(), eIllumOb);
            }
            else
            {
                var targetLAB = expectedColorData.GetLab();
                return ColorLib.CIELabToCIELCh(ref targetLAB);
            }
        }

        private static double CalculateDeltaL(double dL1, double dL2)
        {
            return Math.Abs(dL1 - dL2);
        }

        private double CalculateDeltaC(double dC1, double dC2)
        {
            return Math.Abs(dC1 - dC2);
        }

        /// <summary>
        /// Hue difference on the circle, assuming degrees in 0 to 360. For 350 and 10 the raw
        /// difference is 340, and min(340, 20) gives 20.
        /// </summary>
        private static double CalculateDeltaHue(double dh1, double dh2)
        {
            var dRet = Math.Abs(dh1 - dh2);
            dRet = Math.Min(dRet, 360.0 - dRet);
            return dRet;
        }

        /// <summary>
        /// Fixed at false, so the flags that depend on it in IsColorSimilarImpl stay off.
        /// </summary>
        public static bool IsColorbarAChromatic()
        {
            return false;
        }

        public static bool IsColorbarMonoChromatic()
        {
            return false;
        }
    }
}
