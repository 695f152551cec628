/*
 * Checks how PressSheetIniOverrider.GetPressSheet decides between returning the given alignment
 * unchanged and building a new one from options read through IPressToolOptions. Each test records
 * the calls it expects with Expect.Call and then runs GetPressSheet inside ReplayAndVerify.
 * Together the cases fix the order of decisions: first the boolean argument, then the override
 * switch, then centering. Last come the zone and partial-zone offsets, which are brought into
 * range before they are passed to ISheetAlignmentMath.
 */
using ATSIICore;
using ATSIICore.Util;
using NUnit.Framework;
using AlraLio.Utility.Rhino;
using Rhino.Mocks;

namespace ATSII.SheetInfo
{
	/// <summary>
	/// Tests the <see cref="PressSheetIniOverrider"/> class for non-default behaviour.
	/// </summary>
	[TestFixture]
	public class PressSheetIniOverriderTest : MockTestClass
	{
		private PressSheetIniOverrider instance;
		private IPressToolOptions pressToolOptionsMock;
		private ISheetAlignmentMath sheetAlignmentMathMock;
		private IPressSheetAlignment pressSheetAlignmentMock;

		//==============================================================================
		protected override void SetupImpl()
		{
			// CreateMock gives strict Rhino Mocks, so during replay any call not set up with
			// Expect.Call throws. That is how the unchanged-alignment cases show that no further
			// options are read.
			pressToolOptionsMock = Mocks.CreateMock<IPressToolOptions>();
			sheetAlignmentMathMock = Mocks.CreateMock<ISheetAlignmentMath>();
			pressSheetAlignmentMock = Mocks.CreateMock<IPressSheetAlignment>();

			// hookup the constructor to get called before any instance method tests
			StoreConstructor(delegate { instance = new PressSheetIniOverrider(pressToolOptionsMock, sheetAlignmentMathMock); });
		}

		[Test]
		public void TestConstructor()
		{
			// With nothing recorded, building the instance must make no calls on any of the mocks.
			ReplayAndVerify(delegate { return; });
		}

		[Test]
		public void TestFrontSide()
		{
			ReplayAndVerify(delegate
			{
				// With the boolean argument true, no mock call is recorded, so the same alignment
				// object must come back without reading the options or even the sheet width.
				Assert.AreEqual(pressSheetAlignmentMock, instance.GetPressSheet(pressSheetAlignmentMock, true, 40, 40, 35));
			});
		}

		[Test]
		public void TestBackSideNoIniOverrideSet()
		{
			// Only the override switch is recorded, and false must end the work there and return
			// the input alignment as it is.
			Expect.Call(pressToolOptionsMock.IsSheetAlignmentOverrideEnabled()).Return(false);

			ReplayAndVerify(delegate
			{
				Assert.AreEqual(pressSheetAlignmentMock, instance.GetPressSheet(pressSheetAlignmentMock, false, 40, 40, 35));
			});
		}

		[Test]
		public void TestBackSideCenteredOverride()
		{
			Expect.Call(pressToolOptionsMock.IsSheetAlignmentOverrideEnabled()).Return(true);
			Expect.Call(pressToolOptionsMock.IsSheetAlignmentCentered()).Return(true);
			// The centered result takes its width from the input alignment, here 123.35, and has a
			// fixed offset of 0.0, so ISheetAlignmentMath is never called on this path.
			Expect.Call(pressSheetAlignmentMock.GetSheetWidth()).Return(123.35);

			ReplayAndVerify(delegate
			{
				IPressSheetAlignment alignment = instance.GetPressSheet(pressSheetAlignmentMock, false, 40, 40, 35);
				Assert.AreEqual(ESheetAlignment.AlignCenter, alignment.GetPressSheetAlignment());
				Assert.AreEqual(123.35, alignment.GetSheetWidth());
				Assert.AreEqual(0.0, alignment.GetAlignmentOffsetMM());
			});
		}

		[Test]
		public void TestBackSideNotCenteredNoPartialOffset()
		{
			Expect.Call(pressToolOptionsMock.IsSheetAlignmentOverrideEnabled()).Return(true);
			Expect.Call(pressToolOptionsMock.IsSheetAlignmentCentered()).Return(false);
			// Zone offset 13 lies within 0 to 35 and is passed through unchanged, and partial
			// offset 0 maps to ESheetOffset.ZERO.
			Expect.Call(pressToolOptionsMock.GetSheetAlignmentZoneOffset()).Return(13);
			Expect.Call(pressToolOptionsMock.GetSheetAlignmentPartialZoneOffset()).Return(0);
			// The last three arguments, 50, 40 and 35, are the ones given to GetPressSheet,
			// forwarded in the same order. The 54.25 returned here becomes the result's offset
			// unchanged, and the result is aligned to the left edge.
			Expect.Call(sheetAlignmentMathMock.CalculateAlignmentOffsetMM(13, UI.ESheetOffset.ZERO, 50, 40, 35)).Return(54.25);
			Expect.Call(pressSheetAlignmentMock.GetSheetWidth()).Return(554.56);

			ReplayAndVerify(delegate
			{
				IPressSheetAlignment alignment = instance.GetPressSheet(pressSheetAlignmentMock, false, 50, 40, 35);
				Assert.AreEqual(ESheetAlignment.AlignLeftEdge, alignment.GetPressSheetAlignment());
				Assert.AreEqual(554.56, alignment.GetSheetWidth());
				Assert.AreEqual(54.25, alignment.GetAlignmentOffsetMM());
			});
		}

		[Test]
		public void TestBackSideNotCenteredOneQuarterOffset()
		{
			Expect.Call(pressToolOptionsMock.IsSheetAlignmentOverrideEnabled()).Return(true);
			Expect.Call(pressToolOptionsMock.IsSheetAlignmentCentered()).Return(false);
			Expect.Call(pressToolOptionsMock.GetSheetAlignmentZoneOffset()).Return(13);
			// Partial offset 1 must map to ONE_QUARTER, and the next two tests pin 2 to ONE_HALF
			// and 3 to THREE_QUARTERS.
			Expect.Call(pressToolOptionsMock.GetSheetAlignmentPartialZoneOffset()).Return(1);
			Expect.Call(sheetAlignmentMathMock.CalculateAlignmentOffsetMM(13, UI.ESheetOffset.ONE_QUARTER, 50, 40, 35)).Return(54.25);
			Expect.Call(pressSheetAlignmentMock.GetSheetWidth()).Return(554.56);

			ReplayAndVerify(delegate
			{
				IPressSheetAlignment alignment = instance.GetPressSheet(pressSheetAlignmentMock, false, 50, 40, 35);
				Assert.AreEqual(ESheetAlignment.AlignLeftEdge, alignment.GetPressSheetAlignment());
				Assert.AreEqual(554.56, alignment.GetSheetWidth());
				Assert.AreEqual(54.25, alignment.GetAlignmentOffsetMM());
			});
		}

		[Test]
		public void TestBackSideNotCenteredOneHalfOffset()
		{
			Expect.Call(pressToolOptionsMock.IsSheetAlignmentOverrideEnabled()).Return(true);
			Expect.Call(pressToolOptionsMock.IsSheetAlignmentCentered()).Return(false);
			Expect.Call(pressToolOptionsMock.GetSheetAlignmentZoneOffset()).Return(13);
			Expect.Call(pressToolOptionsMock.GetSheetAlignmentPartialZoneOffset()).Return(2);
			Expect.Call(sheetAlignmentMathMock.CalculateAlignmentOffsetMM(13, UI.ESheetOffset.ONE_HALF, 50, 40, 35)).Return(54.25);
			Expect.Call(pressSheetAlignmentMock.GetSheetWidth()).Return(554.56);

			ReplayAndVerify(delegate
			{
				IPressSheetAlignment alignment = instance.GetPressSheet(pressSheetAlignmentMock, false, 50, 40, 35);
				Assert.AreEqual(ESheetAlignment.AlignLeftEdge, alignment.GetPressSheetAlignment());
				Assert.AreEqual(554.56, alignment.GetSheetWidth());
				Assert.AreEqual(54.25, alignment.GetAlignmentOffsetMM());
			});
		}

		[Test]
		public void TestBackSideNotCenteredThreeQuartersOffset()
		{
			Expect.Call(pressToolOptionsMock.IsSheetAlignmentOverrideEnabled()).Return(true);
			Expect.Call(pressToolOptionsMock.IsSheetAlignmentCentered()).Return(false);
			Expect.Call(pressToolOptionsMock.GetSheetAlignmentZoneOffset()).Return(13);
			Expect.Call(pressToolOptionsMock.GetSheetAlignmentPartialZoneOffset()).Return(3);
			Expect.Call(sheetAlignmentMathMock.CalculateAlignmentOffsetMM(13, UI.ESheetOffset.THREE_QUARTERS, 50, 40, 35)).Return(
				54.25);
			Expect.Call(pressSheetAlignmentMock.GetSheetWidth()).Return(554.56);

			ReplayAndVerify(delegate
			{
				IPressSheetAlignment alignment = instance.GetPressSheet(pressSheetAlignmentMock, false, 50, 40, 35);
				Assert.AreEqual(ESheetAlignment.AlignLeftEdge, alignment.GetPressSheetAlignment());
				Assert.AreEqual(554.56, alignment.GetSheetWidth());
				Assert.AreEqual(54.25, alignment.GetAlignmentOffsetMM());
			});
		}

		[Test]
		public void TestBackSideNotCenteredInvalidOffset()
		{
			Expect.Call(pressToolOptionsMock.IsSheetAlignmentOverrideEnabled()).Return(true);
			Expect.Call(pressToolOptionsMock.IsSheetAlignmentCentered()).Return(false);
			Expect.Call(pressToolOptionsMock.GetSheetAlignmentZoneOffset()).Return(13);
			// A partial offset outside 0 to 3, here 123, falls back to ESheetOffset.ZERO and the
			// call still goes ahead.
			Expect.Call(pressToolOptionsMock.GetSheetAlignmentPartialZoneOffset()).Return(123);
			Expect.Call(sheetAlignmentMathMock.CalculateAlignmentOffsetMM(13, UI.ESheetOffset.ZERO, 50, 40, 35)).Return(54.25);
			Expect.Call(pressSheetAlignmentMock.GetSheetWidth()).Return(554.56);

			ReplayAndVerify(delegate
			{
				IPressSheetAlignment alignment = instance.GetPressSheet(pressSheetAlignmentMock, false, 50, 40, 35);
				Assert.AreEqual(ESheetAlignment.AlignLeftEdge, alignment.GetPressSheetAlignment());
				Assert.AreEqual(554.56, alignment.GetSheetWidth());
				Assert.AreEqual(54.25, alignment.GetAlignmentOffsetMM());
			});
		}

		[Test]
		public void TestBackSideNotCenteredNegativeZoneOffset()
		{
			Expect.Call(pressToolOptionsMock.IsSheetAlignmentOverrideEnabled()).Return(true);
			Expect.Call(pressToolOptionsMock.IsSheetAlignmentCentered()).Return(false);
			// A negative zone offset, here -45, is raised to 0 before the math call.
			Expect.Call(pressToolOptionsMock.GetSheetAlignmentZoneOffset()).Return(-45);
			Expect.Call(pressToolOptionsMock.GetSheetAlignmentPartialZoneOffset()).Return(123);
			// The partial value 123 is also out of range here, so this case shows that both limits
			// apply on their own, giving zone 0 and ZERO.
			Expect.Call(sheetAlignmentMathMock.CalculateAlignmentOffsetMM(0, UI.ESheetOffset.ZERO, 50, 40, 35)).Return(54.25);
			Expect.Call(pressSheetAlignmentMock.GetSheetWidth()).Return(554.56);

			ReplayAndVerify(delegate
			{
				IPressSheetAlignment alignment = instance.GetPressSheet(pressSheetAlignmentMock, false, 50, 40, 35);
				Assert.AreEqual(ESheetAlignment.AlignLeftEdge, alignment.GetPressSheetAlignment());
				Assert.AreEqual(554.56, alignment.GetSheetWidth());
				Assert.AreEqual(54.25, alignment.GetAlignmentOffsetMM());
			});
		}

		[Test]
		public void TestBackSideNotCenteredZoneOffsetBiggerThanPress()
		{
			Expect.Call(pressToolOptionsMock.IsSheetAlignmentOverrideEnabled()).Return(true);
			Expect.Call(pressToolOptionsMock.IsSheetAlignmentCentered()).Return(false);
			// A zone offset of 36 with 35 zones, the count passed as the last argument to
			// GetPressSheet, is lowered to 35, so the zone passed on never exceeds the zone count.
			Expect.Call(pressToolOptionsMock.GetSheetAlignmentZoneOffset()).Return(36);
			Expect.Call(pressToolOptionsMock.GetSheetAlignmentPartialZoneOffset()).Return(123);
			Expect.Call(sheetAlignmentMathMock.CalculateAlignmentOffsetMM(35, UI.ESheetOffset.ZERO, 50, 40, 35)).Return(54.25);
			Expect.Call(pressSheetAlignmentMock.GetSheetWidth()).Return(554.56);

			ReplayAndVerify(delegate
			{
				IPressSheetAlignment alignment = instance.GetPressSheet(pressSheetAlignmentMock, false, 50, 40, 35);
				Assert.AreEqual(ESheetAlignment.AlignLeftEdge, alignment.GetPressSheetAlignment());
				Assert.AreEqual(554.56, alignment.GetSheetWidth());
				Assert.AreEqual(54.25, alignment.GetAlignmentOffsetMM());
			});
		}
	}
}
