/*
 * Moves between tiers, updates the color regions in a tier with handheld data, and reports whether
 * the profile data contains duds.
 */
using Handheld;

namespace ATSII.Profile.ProfileViewer
{
	public interface IProfileViewModel
	{
		int CurrentTier{ get;}
		bool CanTierUp{ get;}
		bool CanTierDown{ get;}

		void LoadTier(int iTier);

		void UpdateColorRegionWithData(int iTier, int iColorRegionIndex, HandheldData data);
		bool DoesProfileDataContainDuds();
	}
}
