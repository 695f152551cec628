/*
 * NUnit tests for CalculatedAttributeTraitValuesG7 check that the constructor rejects input arrays
 * shorter than the five-element fixtures with an ArgumentException. They also check that each
 * getter returns the inputs in their original order. SetUp builds a fresh instance from the shared
 * fixture arrays before every test.
 */
using ATSIICore.TargetTolerance;
using NUnit.Framework;

namespace ATSII
{
	[TestFixture]
	public class TestCalculatedAttributeTraitValuesG7
	{
		[SetUp]
		public void SetUp()
		{
			instance = new CalculatedAttributeTraitValuesG7(actualValues, differenceValues, toleranceStatuses);
		}

		[Test]
		public void test_constructor_NotEnoughValuesInInputArrays()
		{
			// Each case has its own try, so the later cases still run after an earlier one throws.
			// Assert.Fail raises NUnit's AssertionException, which this catch does not take, so a
			// constructor that does not throw fails the test.
			try
			{
				new CalculatedAttributeTraitValuesG7(new[] { 1.0, 2, 3, 4 }, differenceValues, toleranceStatuses);
				Assert.Fail("should have thrown");
			}
			catch (System.ArgumentException e)
			{
				Assert.IsNotNull(e);
			}

			try
			{
				new CalculatedAttributeTraitValuesG7(actualValues, new[] { 1.0, 2 }, toleranceStatuses);
				Assert.Fail("should have thrown");
			}
			catch (System.ArgumentException e)
			{
				Assert.IsNotNull(e);
			}

			try
			{
				new CalculatedAttributeTraitValuesG7(actualValues, differenceValues, new[] { (EToleranceStatus)(-1) });
				Assert.Fail("should have thrown");
			}
			catch (System.ArgumentException e)
			{
				Assert.IsNotNull(e);
			}
		}

		[Test]
		public void test_GetActualValues()
		{
			// AreEqual on arrays compares element by element, so a returned copy also passes. The
			// values class holds six slots; the one the five G7 values leave is unset (-1).
			Assert.AreEqual(new[] { 1.1, 1.2, 1.3, 1.4, 1.5, -1.0 }, instance.GetActualValues());
		}

		[Test]
		public void test_GetDifferenceValues()
		{
			Assert.AreEqual(new[] { 2.1, 2.2, 2.3, 2.4, 2.5, -1.0 }, instance.GetDifferenceValues());
		}

		[Test]
		public void test_GetEToleranceStatuses()
		{
			// The test expects the out-of-range status at index 2 to come back exactly as it was
			// given.
			Assert.AreEqual(new[] { EToleranceStatus.IN, EToleranceStatus.OUT, (EToleranceStatus)(-1), EToleranceStatus.NoTolerance, EToleranceStatus.IN, (EToleranceStatus)(-1) },
				instance.GetEToleranceStatuses());
		}

		private readonly double[] actualValues = new[] { 1.1, 1.2, 1.3, 1.4, 1.5 };
		private readonly double[] differenceValues = new[] { 2.1, 2.2, 2.3, 2.4, 2.5 };
		private readonly EToleranceStatus[] toleranceStatuses = new[] { EToleranceStatus.IN, EToleranceStatus.OUT, (EToleranceStatus)(-1), EToleranceStatus.NoTolerance, EToleranceStatus.IN };
		private CalculatedAttributeTraitValuesG7 instance;
	}
}
