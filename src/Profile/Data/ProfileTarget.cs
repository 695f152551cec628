/*
 * Stores arrays of profile patches keyed by integer tier number, along with a patch width and
 * height that are fixed at construction. Tiers are added with AddTier, tested with HasTier and
 * read back with GetTier, which throws for a missing tier, so callers should check HasTier first.
 */
using System;
using System.Collections;

namespace ATSII.Profile.Data
{
	public class ProfileTarget
	{
		/// <summary>
		/// Maps each boxed int tier number to its ProfilePatch[]; tier numbers need not be
		/// contiguous.
		/// </summary>
		private Hashtable m_htTiers;
		private double m_dProfilePatchWidth;
		private double m_dProfilePatchHeight;

		public ProfileTarget(double dProfilePatchWidth, double dProfilePatchHeight)
		{
			this.m_htTiers = new Hashtable();
			m_dProfilePatchWidth = dProfilePatchWidth;
			m_dProfilePatchHeight = dProfilePatchHeight;
		}

		public double ProfilePatchHeight
		{
			get
			{
				return m_dProfilePatchHeight;
			}
		}

		public double ProfilePatchWidth
		{
			get
			{
				return m_dProfilePatchWidth;
			}
		}

		/// <summary>
		/// Each tier number may be added once; arrays are stored by reference.
		/// </summary>
		public virtual void AddTier(int iTier, ProfilePatch[] arrProfilePatches)
		{
			if (m_htTiers.ContainsKey(iTier))
			{
				throw new ArgumentException("ProfileTarget already contains a tier for tier: " + iTier);
			}

			m_htTiers[iTier] = arrProfilePatches;
		}

		public virtual bool HasTier(int iTier)
		{
			return m_htTiers.ContainsKey(iTier);
		}

		public int NumberOfTiers
		{
			get
			{
				// Counts distinct tier numbers, not patches.
				return m_htTiers.Keys.Count;
			}
		}

		/// <summary>
		/// Sums patches across all tiers. The lock only covers this loop; AddTier does not take it.
		/// </summary>
		public virtual int NumberOfCurrentPatches
		{
			get
			{
				int numCurrentPatches = 0;

				lock(m_htTiers.SyncRoot)
				{
					foreach (ProfilePatch[] patches in m_htTiers.Values)
					{
						// For example, tiers holding 3 and 5 patches give 8.
						numCurrentPatches += patches.Length;
					}
				}

				return numCurrentPatches;
			}
		}

		public virtual ProfilePatch[] GetTier(int iTier)
		{
			if (!m_htTiers.ContainsKey(iTier))
			{
				throw new ArgumentException("ProfileTarget does not contain tier:  " + iTier);
			}

			// The cast holds because AddTier, the only writer, stores ProfilePatch[] values.
			return (ProfilePatch[]) m_htTiers[iTier];
		}
	}
}
