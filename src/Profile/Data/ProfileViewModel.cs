using System;
using System.Drawing;
using ATSII.Profile.ProfileViewer;
using ATSIICore;
using AlraLio.UI.Scalable.Control.ColorRegion;
using ColorRegionViewer;
using Handheld;

namespace ATSII.Profile.Data
{
	/// <summary>
	/// One tier of the profile chart at a time, its expected patches (display colours only, so
	/// they carry no colour data) against the patches measured for it. Tiers are numbered from 1;
	/// a handheld reading replaces a measured patch of a tier and clears its dud mark.
	/// </summary>
	public class ProfileViewModel : IProfileViewModel, IColorRegionViewerModel
	{
		private readonly ProfileTarget m_expectedProfile;
		private readonly MeasuredProfile m_measuredProfile;
		private int m_iCurrentTier;

		private ProfilePatch[] m_arrExpectedPatches = new ProfilePatch[0];
		private MeasuredProfilePatch[] m_arrMeasuredPatches = new MeasuredProfilePatch[0];
		private ColorRegionWeightedObjectArrayList m_expectedColors = new ColorRegionWeightedObjectArrayList();
		private ColorRegionWeightedObjectArrayList m_measuredColors = new ColorRegionWeightedObjectArrayList();

		public event Action eLoaded;

		public ProfileViewModel(ProfileTarget expectedProfile, MeasuredProfile measuredProfile)
		{
			if (expectedProfile == null)
			{
				throw new ArgumentNullException("expectedProfile");
			}
			if (measuredProfile == null)
			{
				throw new ArgumentNullException("measuredProfile");
			}
			m_expectedProfile = expectedProfile;
			m_measuredProfile = measuredProfile;
			m_iCurrentTier = 1;
		}

		public bool IsLoaded { get; private set; }

		public int CurrentTier
		{
			get { return m_iCurrentTier; }
		}

		public bool CanTierUp
		{
			get { return m_expectedProfile.HasTier(m_iCurrentTier + 1); }
		}

		public bool CanTierDown
		{
			get { return m_expectedProfile.HasTier(m_iCurrentTier - 1); }
		}

		/// <summary>
		/// A tier the chart does not have throws ArgumentException and leaves the current tier as
		/// it was. A tier that has not been measured shows no measured patches.
		/// </summary>
		public void LoadTier(int iTier)
		{
			ProfilePatch[] expectedPatches = m_expectedProfile.GetTier(iTier);
			MeasuredProfilePatch[] measuredPatches = m_measuredProfile.HasTier(iTier)
				? m_measuredProfile.GetTier(iTier) ?? new MeasuredProfilePatch[0]
				: new MeasuredProfilePatch[0];

			m_iCurrentTier = iTier;
			m_arrExpectedPatches = expectedPatches;
			m_arrMeasuredPatches = measuredPatches;

			m_expectedColors = new ColorRegionWeightedObjectArrayList();
			foreach (ProfilePatch patch in m_arrExpectedPatches)
			{
				m_expectedColors.Add(new ColorRegionWeightedObject(patch.TargetColor, m_expectedProfile.ProfilePatchWidth, null));
			}

			m_measuredColors = new ColorRegionWeightedObjectArrayList();
			for (int index = 0; index < m_arrMeasuredPatches.Length; index++)
			{
				ColorData colorData = GetMeasuredColorData(index);
				m_measuredColors.Add(new ColorRegionWeightedObject(ColorUtility.GetDisplayColor(colorData), m_measuredProfile.ProfilePatchWidth, colorData));
			}

			IsLoaded = true;
			Action loaded = eLoaded;
			if (loaded != null)
			{
				loaded();
			}
		}

		/// <summary>
		/// Replaces the measured patch at iColorRegionIndex of the tier with the reading's
		/// reflectances; the current tier is shown again when it is the one changed.
		/// </summary>
		public void UpdateColorRegionWithData(int iTier, int iColorRegionIndex, HandheldData data)
		{
			MeasuredProfilePatch[] tierPatches = m_measuredProfile.GetTier(iTier);
			if (iColorRegionIndex < 0 || iColorRegionIndex >= tierPatches.Length)
			{
				throw new ArgumentOutOfRangeException("iColorRegionIndex");
			}

			tierPatches[iColorRegionIndex].UpdateMeasuredProfilePatch(data.GetReflectanceArray());

			if (iTier == m_iCurrentTier)
			{
				LoadTier(iTier);
			}
		}

		public bool DoesProfileDataContainDuds()
		{
			return m_measuredProfile.HasDuds();
		}

		public ColorRegionWeightedObjectArrayList GetExpectedColors()
		{
			return m_expectedColors;
		}

		public ColorRegionWeightedObjectArrayList GetMeasuredColors()
		{
			return m_measuredColors;
		}

		/// <summary>
		/// The chart's patches are display colours, so there is no expected colour data.
		/// </summary>
		public ColorData GetExpectedColorData(int iIndex)
		{
			return null;
		}

		public ColorData GetMeasuredColorData(int iIndex)
		{
			if (iIndex < 0 || iIndex >= m_arrMeasuredPatches.Length)
			{
				return null;
			}
			return new ColorData(m_arrMeasuredPatches[iIndex].M0Refls, m_measuredProfile.IluminantObserver,
			                     ATSIIConstants.EDENSITYSTATUS, AlraLio.ColorEnumerations.ECalSpaceType.NoType);
		}

		public int GetExpectedPatchNumber(int iIndex)
		{
			return iIndex >= 0 && iIndex < m_arrExpectedPatches.Length ? m_arrExpectedPatches[iIndex].ProfilePatchNumber : -1;
		}

		public int GetMeasuredPatchNumber(int iIndex)
		{
			return iIndex >= 0 && iIndex < m_arrMeasuredPatches.Length ? m_arrMeasuredPatches[iIndex].ProfilePatchNumber : -1;
		}

		public bool IsMeasuredDud(int iIndex)
		{
			return iIndex >= 0 && iIndex < m_arrMeasuredPatches.Length && m_arrMeasuredPatches[iIndex].IsDud;
		}
	}
}
