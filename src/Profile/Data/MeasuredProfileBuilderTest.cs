/*
 * Tests MeasuredProfileBuilder with a queue-backed stream double, checking that size and
 * illuminant/observer pass through unchanged and that each queued tier lands under the expected
 * number. Both tests queue three empty tiers; the second starts numbering at 5 rather than 1.
 */
using NUnit.Framework;
using AlraLio.ColorEnumerations;
using System.Collections;

namespace ATSII.Profile.Data
{
	[TestFixture]
	public class MeasuredProfileBuilderTest
	{
		MeasuredProfileBuilder m_measuredProfileBuilder;
		
		[SetUp]
		public void SetUp()
		{
			m_measuredProfileBuilder = new MeasuredProfileBuilder();
		}
		
		[Test]
		public void test_BuildMeasuredProfile()
		{
			// Mock ProfileInputStream
			ProfileInputStreamMock piss = new ProfileInputStreamMock();

			// Three separate empty arrays, so AreSame can tell which tier ended up under which
			// number.
			MeasuredProfilePatch[] patches1 = new MeasuredProfilePatch[0];
			MeasuredProfilePatch[] patches2 = new MeasuredProfilePatch[0];
			MeasuredProfilePatch[] patches3 = new MeasuredProfilePatch[0];
			piss.m_tiers.Enqueue(patches1);
			piss.m_tiers.Enqueue(patches2);
			piss.m_tiers.Enqueue(patches3);

			MeasuredProfile profile = m_measuredProfileBuilder.BuildMeasuredProfile(
				piss, 2.3, 3.4, EIllumObs.CIE_MOD_1931_2, 1);
			
			Assert.AreEqual(2.3, profile.ProfilePatchWidth);
			Assert.AreEqual(3.4, profile.ProfilePatchHeight);
			Assert.AreEqual(EIllumObs.CIE_MOD_1931_2, profile.IluminantObserver);
			// Three queued tiers, then null from the mock, gives exactly three tiers.
			Assert.AreEqual(3, profile.NumberOfTiers);
			
			// AreSame confirms the builder stores the stream's arrays themselves, not copies.
			Assert.AreSame(patches1, profile.GetTier(1));
			Assert.AreSame(patches2, profile.GetTier(2));
			Assert.AreSame(patches3, profile.GetTier(3));
		}

		/// <summary>
		/// Verify that tiers can start at an offset rather than using 1-based indexing.
		/// </summary>
		[Test]
		public void test_BuildMeasuredProfile_offsetStart()
		{
			// Mock ProfileInputStream
			ProfileInputStreamMock piss = new ProfileInputStreamMock();

			MeasuredProfilePatch[] patches1 = new MeasuredProfilePatch[0];
			MeasuredProfilePatch[] patches2 = new MeasuredProfilePatch[0];
			MeasuredProfilePatch[] patches3 = new MeasuredProfilePatch[0];
			piss.m_tiers.Enqueue(patches1);
			piss.m_tiers.Enqueue(patches2);
			piss.m_tiers.Enqueue(patches3);

			// Start number 5 shifts the three tiers to numbers 5, 6 and 7.
			MeasuredProfile profile = m_measuredProfileBuilder.BuildMeasuredProfile(
				piss, 2.3, 3.4, EIllumObs.CIE_MOD_1931_2, 5);
			
			Assert.AreEqual(2.3, profile.ProfilePatchWidth);
			Assert.AreEqual(3.4, profile.ProfilePatchHeight);
			Assert.AreEqual(EIllumObs.CIE_MOD_1931_2, profile.IluminantObserver);
			Assert.AreEqual(3, profile.NumberOfTiers);
			
			Assert.AreSame(patches1, profile.GetTier(5));
			Assert.AreSame(patches2, profile.GetTier(6));
			Assert.AreSame(patches3, profile.GetTier(7));
		}
		
		/// <summary>
		/// Uses the protected base constructor, so no stream or BinaryReader exists; only
		/// ReadNextTier is replaced.
		/// </summary>
		public class ProfileInputStreamMock : ProfileInputStream
		{
			public Queue m_tiers = new Queue();
	
			public override MeasuredProfilePatch[] ReadNextTier()
			{
				if (m_tiers.Count > 0)
				{
					return m_tiers.Dequeue() as MeasuredProfilePatch[];
				}
				else
				{
					// Returning null once the queue is empty is what ends the builder's read loop.
					return null;
				}
			}
		}
	}
}
