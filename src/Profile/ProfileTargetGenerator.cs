/*
 * Turns a profiling target into tiered reference patches. The colours come from the display-model
 * wrapper, TargetProfileUtility supplies the row layout, and ExtractTier slices the colour array
 * into tiers numbered from 1, with every tier except the last holding a full row.
 */
using System;
using ATSII.Measurement;
using ATSII.Profile.Data;
using ATSIICore;
using ATSIICore.Profiling;
using ProxyPort;
using Util;
using AlraLio.Localization;

namespace ATSII.Profile
{
    /// <summary>
    /// The ProfileTargetGenerator is a business logic class that is used to ask for all of the parts needed to 
    /// form a ProfileTarget. The ProfileTarget is the expected profile chart with reference colors in tiers
    /// that is returned by this class.
    /// </summary>
    public class ProfileTargetGenerator
    {
        private ProfileDisplayModelWrapper m_displayModel;
        private TargetProfileUtility m_profileUtility;

        public ProfileTargetGenerator(ProfileDisplayModelWrapper displayModel)
        {
            if (displayModel == null)
            {
                throw new ArgumentNullException("displayModel");
            }

            m_displayModel = displayModel;
            m_profileUtility = new TargetProfileUtility();
        }

        public virtual ProfileTarget GenerateProfileTarget(ProfilingTargetItem target)
        {
            mgColor[] referenceInputColors = m_displayModel.CalculateReferenceColors(target);
            // The estimated display colours, not the raw reference colours, fill the tiers and
            // determine the patch counts.
            mgColor[] referenceOutputColors = m_displayModel.EstimateDisplayReferenceColors(referenceInputColors);

            int numberOfPatchesPerRow = m_profileUtility.GetNumPatchesPerRow(target.PatchWidth, target.Size);
            int numberOfPatchesInLastRow = m_profileUtility.GetNumPatchesInLastRow(referenceOutputColors.Length, target.PatchWidth, target.Size);
            int numberOfRows = m_profileUtility.GetNumberRows(referenceOutputColors.Length, numberOfPatchesPerRow, numberOfPatchesInLastRow);

            ProfileTarget profileTarget = new ProfileTarget(target.PatchWidth, target.PatchHeight);

            int startPatchIndexOfTier = 0;
            int tier;
            // Example: if the utility reports 4 patches per row, 2 in the last row and 3 rows for
            // 10 colours, tiers 1 and 2 take indices 0–3 and 4–7, and tier 3 takes 8–9.
            for (tier = 1; tier < numberOfRows; ++tier)
            {
                profileTarget.AddTier(tier, ExtractTier(numberOfPatchesPerRow, startPatchIndexOfTier, referenceOutputColors));
                startPatchIndexOfTier += numberOfPatchesPerRow;
            }

            // After the loop, tier equals numberOfRows, or 1 when there are fewer than two rows,
            // so the last or only tier gets numberOfPatchesInLastRow patches.
            profileTarget.AddTier(tier, ExtractTier(numberOfPatchesInLastRow, startPatchIndexOfTier, referenceOutputColors));

            return profileTarget;
        }

        private ProfilePatch[] ExtractTier(int iNumPatchesInTier, int iStartPatchIndex, mgColor[] mgRGBColors)
        {
            ProfilePatch[] profileTier = new ProfilePatch[iNumPatchesInTier];

            for (int patchIndex = 0; patchIndex < profileTier.Length; patchIndex++)
            {
                mgColor referenceColor = mgRGBColors[iStartPatchIndex + patchIndex];
                
                // Patch numbers restart at 1 in each tier.
                profileTier[patchIndex] =  new ProfilePatch(patchIndex + 1, ColorUtility.ConvertMgColorToColor(referenceColor));
            }

            return profileTier;
        }
    }
}
