/*
 * Tests MeasuredPatchIterator over a strict MeasuredProfile mock holding two tiers with three
 * measured patches in all. Each reflectance array is filled with one constant, so its first value
 * shows which measured patch it came from. The iterator is built in setup over an empty patch
 * dictionary, which a test may fill before replay.
 */
using System.Collections.Generic;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Rhino;
using ATSII.Profile.Data;

namespace ATSII.Measurement.CustomChart
{
	[TestFixture]
	public class TestMeasuredPatchIterator : MockTestClass
	{
		private MeasuredProfile _measuredProfileMock;
		private Dictionary<int, CustomTargetPatch> _customTargetPatches;
		private MeasuredPatchIterator _measuredPatchIterator;

		protected override void SetupImpl()
		{
			_measuredProfileMock = Mocks.CreateMock<MeasuredProfile>();
			_customTargetPatches = new Dictionary<int, CustomTargetPatch>();
			_measuredPatchIterator = new MeasuredPatchIterator(_measuredProfileMock, _customTargetPatches);
		}

		[Test]
		public void Test_IllumObs()
		{
			// Any enum value works here; the test only checks that the profile's illuminant and
			// observer are passed through unchanged.
			Expect.Call(_measuredProfileMock.IluminantObserver).Return((EIllumObs)4);

			ReplayAndVerify(
				delegate
				{
					Assert.AreEqual((EIllumObs)4, _measuredPatchIterator.IluminantObserver);
				});
		}

		[Test]
		public void Test_NumberOfPatches()
		{
			// The count is the sum of patches over all tiers: 2 in tier 1 plus 1 in tier 2 gives
			// 3.
			SetUpGetTiers();

			ReplayAndVerify(
				delegate
				{
					Assert.AreEqual(3, _measuredPatchIterator.NumberOfPatches);
				});
		}

		[Test]
		public void Test_Iterate()
		{
			SetUpGetTiers();
			// Patches are added in key order 3, 1, 2, yet the asserts expect patch numbers 1, 2,
			// 3, so iteration follows patch number and not insertion order.
			_customTargetPatches.Add(3, new CustomTargetPatch(1, 3));
			// From the expected values, the first argument selects the measured patch counted
			// across tiers: 1 gives tier 1's first (1.001), 2 gives tier 1's second (2.22), 3
			// gives tier 2's first (3.0).
			_customTargetPatches.Add(1, new CustomTargetPatch(2, 1, 1.0, 2.0, 3.0, 4.0));
			_customTargetPatches.Add(2, new CustomTargetPatch(3, 2));

			ReplayAndVerify(
				delegate
				{
					// Patch 1 maps to the second patch of tier 1, so its first reflectance is
					// 2.22. The iterator starts on the first patch; MoveNext steps to the next.
					Assert.AreEqual(1, _measuredPatchIterator.PatchNumber);
					// Only the patch built with four extra values reports CMYK, and they come back
					// in the order they were given.
					Assert.IsTrue(_measuredPatchIterator.HasCMYK);
					Assert.AreEqual(new double[] { 1.0, 2.0, 3.0, 4.0 }, _measuredPatchIterator.CMYK);
					Assert.AreEqual(31, _measuredPatchIterator.M0Refls.Length);
					Assert.AreEqual((object)2.22, (object)_measuredPatchIterator.M0Refls[0]);

					Assert.IsTrue(_measuredPatchIterator.MoveNext());
					Assert.AreEqual(2, _measuredPatchIterator.PatchNumber);
					Assert.IsFalse(_measuredPatchIterator.HasCMYK);
					Assert.AreEqual(31, _measuredPatchIterator.M0Refls.Length);
					Assert.AreEqual((object)3, (object)_measuredPatchIterator.M0Refls[0]);

					Assert.IsTrue(_measuredPatchIterator.MoveNext());
					Assert.AreEqual(3, _measuredPatchIterator.PatchNumber);
					Assert.IsFalse(_measuredPatchIterator.HasCMYK);
					Assert.AreEqual(31, _measuredPatchIterator.M0Refls.Length);
					Assert.AreEqual((object)1.001, (object)_measuredPatchIterator.M0Refls[0]);

					// After the third patch MoveNext returns false, so the iterator stops at the
					// dictionary's size and not at the measured patch count.
					Assert.IsFalse(_measuredPatchIterator.MoveNext());
				});
		}

		private void SetUpGetTiers()
		{
			// Tiers are requested by 1-based number, from 1 to the count returned here.
			Expect.Call(_measuredProfileMock.NumberOfTiers).Return(2);

			var firstRefls = new double[31];
			var secondRefls = new double[31];
			var thirdRefls = new double[31];
			// 31 values per patch match the M0Refls length the tests assert.
			for (int i = 0; i < 31; i++)
			{
				firstRefls[i] = 1.001;
				secondRefls[i] = 2.22;
				thirdRefls[i] = 3.0;
			}

			var firstTier = new[]
				{
					new MeasuredProfilePatch(1, firstRefls, false),
					new MeasuredProfilePatch(2, secondRefls, false)
				};
			Expect.Call(_measuredProfileMock.GetTier(1)).Return(firstTier);

			var secondTier = new[]
				{
					new MeasuredProfilePatch(1, thirdRefls, false)
				};
			Expect.Call(_measuredProfileMock.GetTier(2)).Return(secondTier);
		}
	}
}
