using System;
using System.Collections.Generic;
using System.Drawing;
using ATSII.Profile.ProfileViewer;
using ATSIICore;
using AlraLio.ColorEnumerations;
using AlraLio.ColorMath;
using AlraLio.UI.Scalable.Control.ColorRegion;
using ColorRegionViewer;
using Handheld;

namespace ATSII.Profile.Data
{
	/// <summary>
	/// One tier (row) of a profile chart at a time: the patches expected (the reference colours
	/// the chart was printed from) against the patches measured, for the profile viewer. A patch
	/// of the current tier can be measured again with the handheld. Tiers are numbered from 1.
	/// </summary>
	public class ProfileViewModel : IProfileViewModel, IColorRegionViewerModel
	{
		#region Data members
		private readonly ProfileTarget m_expectedProfile;
		private readonly MeasuredProfile m_measuredProfile;
		private int m_iCurrentTier = 1;
		private ProfilePatch[] m_expectedPatches = new ProfilePatch[0];
		private MeasuredProfilePatch[] m_measuredPatches = new MeasuredProfilePatch[0];
		private readonly List<ColorData> m_measuredColorData = new List<ColorData>();
		private ColorRegionWeightedObjectArrayList m_expectedColors = new ColorRegionWeightedObjectArrayList();
		private ColorRegionWeightedObjectArrayList m_measuredColors = new ColorRegionWeightedObjectArrayList();
		#endregion

		public event Action eLoaded;

		#region Constructor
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
		}
		#endregion

		#region IProfileViewModel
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
		/// Shows the tier: its expected patches and, when it was measured, its measured ones.
		/// Throws for a tier the chart does not have.
		/// </summary>
		public void LoadTier(int iTier)
		{
			ProfilePatch[] expectedPatches = m_expectedProfile.GetTier(iTier);
			MeasuredProfilePatch[] measuredPatches = m_measuredProfile.HasTier(iTier) ? m_measuredProfile.GetTier(iTier) : null;

			m_iCurrentTier = iTier;
			m_expectedPatches = expectedPatches ?? new ProfilePatch[0];
			m_measuredPatches = measuredPatches ?? new MeasuredProfilePatch[0];

			m_expectedColors = new ColorRegionWeightedObjectArrayList();
			foreach (ProfilePatch patch in m_expectedPatches)
			{
				m_expectedColors.Add(new ColorRegionWeightedObject(patch.TargetColor, m_expectedProfile.ProfilePatchWidth, patch));
			}

			m_measuredColorData.Clear();
			m_measuredColors = new ColorRegionWeightedObjectArrayList();
			foreach (MeasuredProfilePatch patch in m_measuredPatches)
			{
				// A dud has no reading: it shows as a gap.
				ColorData colorData = patch.IsDud ? null : new ColorData(patch.M0Refls, m_measuredProfile.IluminantObserver,
					EDensityStatus.DEFAULT, ECalSpaceType.DEFAULT);
				m_measuredColorData.Add(colorData);
				Color color = colorData == null ? Color.Empty
					: ColorBar.PatchUtility.LabToDisplayColor(ColorLib.ReflToCIELab(patch.M0Refls, m_measuredProfile.IluminantObserver));
				m_measuredColors.Add(new ColorRegionWeightedObject(color, m_measuredProfile.ProfilePatchWidth, colorData));
			}

			IsLoaded = true;
			Action loaded = eLoaded;
			if (loaded != null)
			{
				loaded();
			}
		}

		/// <summary>
		/// Takes a handheld reading as the measurement of a patch of a tier (it is no longer a dud)
		/// and shows the tier again when it is the current one.
		/// </summary>
		public void UpdateColorRegionWithData(int iTier, int iColorRegionIndex, HandheldData data)
		{
			if (data == null || data.GetReflectanceArray() == null)
			{
				throw new ArgumentException("The handheld reading has no spectral data for the current measurement condition", "data");
			}
			MeasuredProfilePatch[] patches = m_measuredProfile.GetTier(iTier);
			if (iColorRegionIndex < 0 || iColorRegionIndex >= patches.Length)
			{
				throw new ArgumentOutOfRangeException("iColorRegionIndex", iColorRegionIndex, "No measured patch is selected");
			}
			patches[iColorRegionIndex].UpdateMeasuredProfilePatch((double[])data.GetReflectanceArray().Clone());
			if (iTier == m_iCurrentTier)
			{
				LoadTier(iTier);
			}
		}

		public bool DoesProfileDataContainDuds()
		{
			return m_measuredProfile.HasDuds();
		}
		#endregion

		#region IColorRegionViewerModel
		public bool IsLoaded { get; private set; }

		public ColorRegionWeightedObjectArrayList GetExpectedColors()
		{
			return m_expectedColors;
		}

		public ColorRegionWeightedObjectArrayList GetMeasuredColors()
		{
			return m_measuredColors;
		}

		/// <summary>
		/// The chart holds the screen colours of the expected patches only: there is no colour
		/// data to show for them.
		/// </summary>
		public ColorData GetExpectedColorData(int iIndex)
		{
			return null;
		}

		public ColorData GetMeasuredColorData(int iIndex)
		{
			return iIndex >= 0 && iIndex < m_measuredColorData.Count ? m_measuredColorData[iIndex] : null;
		}

		public int GetExpectedPatchNumber(int iIndex)
		{
			return iIndex >= 0 && iIndex < m_expectedPatches.Length ? m_expectedPatches[iIndex].ProfilePatchNumber : -1;
		}

		public int GetMeasuredPatchNumber(int iIndex)
		{
			return iIndex >= 0 && iIndex < m_measuredPatches.Length ? m_measuredPatches[iIndex].ProfilePatchNumber : -1;
		}

		public bool IsMeasuredDud(int iIndex)
		{
			return iIndex >= 0 && iIndex < m_measuredPatches.Length && m_measuredPatches[iIndex].IsDud;
		}
		#endregion
	}
}
