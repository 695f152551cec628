/*
 * Stores a measured profile as arrays of measured patches keyed by integer tier number in a
 * Hashtable, with patch width, patch height and illuminant/observer fixed at construction. Each
 * tier number can be added only once, and tiers are looked up by number rather than by position,
 * so numbers need not be contiguous. AddTiers merges another profile's tiers through AddTier, so
 * the same duplicate rule applies. HasDuds scans every patch of every tier. The NUnit fixture
 * below exercises adding, merging and lookup.
 */
using AlraLio.ColorEnumerations;
using System.Collections;
using System;
using NUnit.Framework;

namespace ATSII.Profile.Data
{
    public class MeasuredProfile
    {
        /// <summary>
        /// Maps tier number (boxed int) to MeasuredProfilePatch[]; the arrays are stored by
        /// reference, not copied.
        /// </summary>
        private Hashtable m_htTiers;
        private double m_dProfilePatchWidth;
        private double m_dProfilePatchHeight;
        private EIllumObs m_eIllumObs;

        public MeasuredProfile(double dProfilePatchWidth, double dProfilePatchHeight, EIllumObs eIllumObs)
        {
            m_htTiers = new Hashtable();
            m_dProfilePatchWidth = dProfilePatchWidth;
            m_dProfilePatchHeight = dProfilePatchHeight;
            m_eIllumObs = eIllumObs;
        }

        /// <summary>
        /// Leaves every field at its default, including a null tier table, so only subclasses that
        /// override the virtual members can use it.
        /// </summary>
        protected MeasuredProfile()
        {
        }

        public virtual EIllumObs IluminantObserver
        {
            get { return m_eIllumObs; }
        }

        #region public properties

        public double ProfilePatchHeight
        {
            get { return m_dProfilePatchHeight; }
        }

        public double ProfilePatchWidth
        {
            get { return m_dProfilePatchWidth; }
        }

        #endregion

        public virtual int NumberOfTiers
        {
            // Counts distinct tier numbers, not the highest number: tiers 2 and 4 give 2.
            get { return m_htTiers.Keys.Count; }
        }

        /// <summary>
        /// Copy the tier data from the specified source MeasuredProfile to
        /// <c>this</c> measured profile
        /// </summary>
        /// <param name="source">
        /// the object to copy the tiers from
        /// </param>
        public void AddTiers(MeasuredProfile source)
        {
            // Hashtable enumeration order is unspecified; if a tier number already exists here,
            // AddTier throws partway and the tiers copied before it remain.
            foreach (DictionaryEntry entry in source.m_htTiers)
            {
                AddTier((int)entry.Key, (MeasuredProfilePatch[])entry.Value);
            }
        }

        public virtual void AddTier(int iTierNumber, MeasuredProfilePatch[] arrProfilePatches)
        {
            // A duplicate tier number throws rather than replacing the existing patches.
            if (m_htTiers.ContainsKey(iTierNumber))
            {
                throw new ArgumentException("MeasuredProfile already contains a tier for tier: " + iTierNumber);
            }

            m_htTiers[iTierNumber] = arrProfilePatches;
        }

        public virtual bool HasTier(int iTierNumber)
        {
            return m_htTiers.ContainsKey(iTierNumber);
        }

        public virtual MeasuredProfilePatch[] GetTier(int iTierNumber)
        {
            // A missing tier throws ArgumentException instead of returning null; call HasTier
            // first to test.
            if (!m_htTiers.ContainsKey(iTierNumber))
            {
                throw new ArgumentException("MeasuredProfile does not contain tier:  " + iTierNumber);
            }

            return (MeasuredProfilePatch[])m_htTiers[iTierNumber];
        }

        public virtual bool HasDuds()
        {
            // Returns true at the first dud found; with no tiers or only empty tiers it returns
            // false.
            foreach (MeasuredProfilePatch[] tierPatches in m_htTiers.Values)
            {
                foreach (MeasuredProfilePatch patch in tierPatches)
                {
                    if (patch.IsDud)
                        return true;
                }
            }
            return false;
        }
    }

    [TestFixture]
	public class MeasuredProfileTest
	{
		MeasuredProfile measuredProfile;
		double[] darrRefls;
		
		[SetUp]
		public void SetUp()
		{
			// Exactly 31 values, the length the MeasuredProfilePatch constructors require.
			this.darrRefls = new double[]{1,2,3,4,5,6,7,8,9,0,1,2,3,4,5,6,7,8,9,0,1,2,3,4,5,6,7,8,9,0,1};
			measuredProfile = new MeasuredProfile(5,5,EIllumObs.D65_2);
		}
		
		[Test]
		[ExpectedException (typeof (System.ArgumentException))]
		public void test_GetTier_DoesNotExist()
		{
			// Tier 99 was never added, so GetTier must throw.
			measuredProfile.GetTier(99);
		}
		
		[Test]
		public void test_AddTier_GetTier_HasTier()
		{
			MeasuredProfilePatch[] p1 = new MeasuredProfilePatch[0];
			// An empty patch array is accepted as a tier.
			measuredProfile.AddTier(4, p1);
			Assert.AreEqual(p1, measuredProfile.GetTier(4));
			
			MeasuredProfilePatch[] p2 = new MeasuredProfilePatch[]{
				new MeasuredProfilePatch(1, this.darrRefls, this.darrRefls, this.darrRefls, false)
			};
			measuredProfile.AddTier(2, p2);
			Assert.AreEqual(p2, measuredProfile.GetTier(2));
			
			Assert.IsFalse(measuredProfile.HasTier(1));
			Assert.IsTrue(measuredProfile.HasTier(2));
			Assert.IsFalse(measuredProfile.HasTier(3));
			Assert.IsTrue(measuredProfile.HasTier(4));
			Assert.IsFalse(measuredProfile.HasTier(5));
			
			// Two tiers were added (4 and 2), so the count is 2 despite the gaps.
			Assert.AreEqual(2, measuredProfile.NumberOfTiers);
		}

		[Test]
		public void test_AddTiers()
		{
			MeasuredProfilePatch[] p1 = new MeasuredProfilePatch[0];
			MeasuredProfilePatch[] p2 = new MeasuredProfilePatch[]{
				new MeasuredProfilePatch(1, this.darrRefls, this.darrRefls, this.darrRefls, false)
			};
			
			// Its illuminant/observer differs from the target's; AddTiers copies only tiers, so
			// this does not matter.
			MeasuredProfile source = new MeasuredProfile(5, 5, EIllumObs.ISO_ABRIDGED);
			source.AddTier(4, p1);
			source.AddTier(2, p2);

			measuredProfile.AddTiers(source);
			Assert.AreEqual(p1, measuredProfile.GetTier(4));
			Assert.AreEqual(p2, measuredProfile.GetTier(2));
		}
	}
}
