/*
 * Holds one MeasuredProfile and a page count for IProfileDataHolder. The profile must be set,
 * directly or by InitializeData, before it is read or merged into.
 */
using System;
using ATSII.Profile;
using AlraLio.ColorEnumerations;

namespace ATSII.Profile.Data
{
	public class MeasuredProfileDataHolder : IProfileDataHolder
	{
		private MeasuredProfile m_measuredProfile;
        private int _numberOfPages;

		public MeasuredProfileDataHolder()
		{
		}
		
		public virtual MeasuredProfile ProfiledData
		{
			get
			{
				// Reading before any profile is set throws ApplicationException rather than
				// returning null.
				if (m_measuredProfile == null)
				{
					throw new System.ApplicationException("Measured profile was not set");
				}

				return m_measuredProfile;
			}
			set
			{
				if (value == null)
				{
					throw new System.ArgumentNullException("value");
				}

				m_measuredProfile = value;
			}
		}

		public void InitializeData(float patchWidth, float patchHeight, EIllumObs illumObs)
		{
			// The float sizes widen to double; any previous profile and its tiers are replaced.
			ProfiledData = new MeasuredProfile(patchWidth, patchHeight, illumObs);
		}

		public void AddProfiledData(MeasuredProfile profile)
		{
			// Uses the field directly, so without a prior set the call fails on a null reference
			// instead of the getter's ApplicationException.
			m_measuredProfile.AddTiers(profile);
		}

        public virtual int NumberOfPages {
            get {
                return _numberOfPages;
            }
            set {
                _numberOfPages = value;
            }
        }
    }
}
