/*
 * Derives which attribute types a job can show, and which single-tint percentages it has, from its
 * patch-signature-to-target-color map. For each target color, the valid types are narrowed by a
 * generator tracker. Types that need a solid patch are dropped when the bar has none. A type is
 * kept only if the attribute tracker shows it and IsAttributeAllowed accepts it. The tint method
 * collects the distinct single-tint percentages in ascending order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.Targets;
using ColorBar;

namespace ATSII {
    public class JobAttributeUtility {
        private static readonly SolidPatchAttributeFilter SolidPatchAttributeFilter = new SolidPatchAttributeFilter();

        public static EAttributeType[] GetValidVisibleAttributeTypesForAJob(Dictionary<TPatchSignature, TargetColor> patchSignatureToTargetColorMap,
            AttributeTracker attributeTracker, EDeltaECalculation deltaECalculation, 
            JobSideValidPrintContrast validPrintContrast, EStandardType standardType,
            bool bIsDensityOnly, bool isCapricorn, bool colorBarHasSolidPatch) {
            // One tracker instance serves every target color in this call.
            var validAttributeTypeGeneratorTracker = new ValidAttributeGeneratorTracker();
            ArrayList attributeTypes = new ArrayList();

            // The result follows the dictionary's enumeration order: the first color that
            // contributes a type fixes where that type appears.
            foreach (TargetColor targetColor in patchSignatureToTargetColorMap.Values) {
                EAttributeType[] filteredValidAttributeTypes = validAttributeTypeGeneratorTracker.FilterValidAttributeTypes(targetColor.ColorType, 
                    targetColor.GetValidAttributeTypes(deltaECalculation, validPrintContrast, standardType),bIsDensityOnly
                , isCapricorn);
                foreach (EAttributeType att in filteredValidAttributeTypes) {
                    // Duplicates are skipped. A type rejected for one color is not recorded, so a
                    // later color whose patch type permits it can still add it.
                    if(!attributeTypes.Contains(att)) {
                        //skip attributes that need a solid patch when the color bar has none
                        if (!colorBarHasSolidPatch) {
                            if (SolidPatchAttributeFilter.DoesAttributeTypeRequireSolidPatch(att, targetColor.ColorType))
                                continue;
                        }
                        if(IsAttributeAllowed(attributeTracker, att, targetColor.ColorType, colorBarHasSolidPatch)) {
                            attributeTypes.Add(att);
                        }
                    }
                }
            }

            // The boxed enum values are copied into a typed array; an empty map yields an empty
            // array.
            return (EAttributeType[])attributeTypes.ToArray(typeof(EAttributeType));
        }

        private static bool IsAttributeAllowed(IShowableAttributes attributeTracker, EAttributeType attr, EPatchType patchType,
            bool colorBarHasSolidPatch) {
            if(!attributeTracker.IsAttributeShow(attr, patchType)) {
                return false; //Hidden in tracker
            }
            else {
                // lightness is only allowed for a Paper patch
                // or when the color bar has no solid patch
                if (attr == EAttributeType.L_LIGHTNESS) {
                    // Lightness passes for a paper patch of any bar, and for other patch types
                    // only when the bar lacks a solid patch; a solid-color patch on a bar with a
                    // solid patch returns false.
                    if (patchType == EPatchType.ePatchType_Paper)
                        return true;

                    if (colorBarHasSolidPatch == false && attr == EAttributeType.L_LIGHTNESS)
                        return true;

                    return false;
                }

                return true;
            }
        }

        public static int[] GetValidDotGainTintPercentagesForAJob(
            Dictionary<TPatchSignature, TargetColor> patchSignatureToTargetColorMap) {
            var tintValues = new ArrayList();
            foreach (TargetColor targetColor in patchSignatureToTargetColorMap.Values) {
                if (targetColor.ColorType == EPatchType.ePatchType_TintSingle) {
                    int tintPercent = targetColor.TintPercent1;
                    // A value of -1 is excluded, and repeats are added once; for example, tints
                    // 50, 25, 50 and -1 end as [25, 50] after sorting.
                    if (tintPercent != -1 && !tintValues.Contains(tintPercent)) {
                        tintValues.Add(tintPercent);
                    }
                }
            }

            tintValues.Sort();

            return (int[])tintValues.ToArray(typeof(int));
        }
    }
}
