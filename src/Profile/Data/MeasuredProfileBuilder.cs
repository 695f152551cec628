/*
 * Builds a MeasuredProfile by reading tiers from a ProfileInputStream until it returns null.
 */
using AlraLio.ColorEnumerations;
using NUnit.Framework;

namespace ATSII.Profile.Data
{
	public class MeasuredProfileBuilder
	{
		public MeasuredProfile BuildMeasuredProfile(ProfileInputStream pis,
			double dProfilePatchWidth, double dProfilePatchHeight, EIllumObs eIllumObs, int startTierNumber)
		{
			MeasuredProfile profile = new MeasuredProfile(dProfilePatchWidth, dProfilePatchHeight, eIllumObs);
			
			MeasuredProfilePatch[] patches = pis.ReadNextTier();
			
			// Tiers are numbered consecutively from startTierNumber: starting at 5 with three
			// tiers gives 5, 6 and 7.
			int tierNumber = startTierNumber;
			while (patches != null)
			{
				profile.AddTier(tierNumber++, patches);
				patches = pis.ReadNextTier();
			}

			return profile;
		}
	}
}
