/*
 * Unit tests for SolidColorbarResultHandler built on Rhino Mocks strict mocks. Each test first
 * records the calls it expects; the lambda given to ReplayAndVerify then exercises the handler,
 * and the strict mocks reject any call that was not recorded. The handler is built from a result
 * parser and a spot measurement converter. The tests trace how it passes receiver parameters to
 * both, turns result bytes into measured patches, and routes each patch to the zone generator and
 * the patch collector. The last test uses a real ZoneGenerator to check which zone numbers its
 * listener receives.
 */
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.ColorEnumerations;
using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.OutputGenerator;
using ColorBar;
using PressInterface;
using System.Collections.Generic;
using ATSIICore.SpotMeasurement;
using AlraLio.Utility.Rhino;

namespace ATSII.Measurement.Capricorn
{
	[TestFixture]
	public class TestSolidColorbarResultHandler : MockTestClass
	{
		private SolidColorbarResultHandler instance;
		private SolidColorbarResultParser resultParserMock;
		private SolidColorSpotMeasurementToMeasuredPatchConverter spotMeasurementConvertMock;
		private ColorBarDefinition[] colorbarDefinitions;
		private IJobSheetLength jobSheetInfoMock;
		private IPressSheetAlignment sheetAlignmentMock;
		private Press pressMock;
		private ZoneGenerator zoneGeneratorMock;
		private PatchMeasuredCollector patchCollectorMock;
		private ColorBarDefinition colorbarDefinitionMock;
		private PatchMeasured measuredPatchMock1, measuredPatchMock2, measuredPatchMock3;

		protected override void SetupImpl()
		{
			resultParserMock = Mocks.CreateMock<SolidColorbarResultParser>();
			// Mocking this concrete class works through its protected constructor and virtual
			// members, the only members Rhino Mocks can intercept on a class.
			spotMeasurementConvertMock = Mocks.CreateMock<SolidColorSpotMeasurementToMeasuredPatchConverter>();
			colorbarDefinitionMock = Mocks.CreateMock<ColorBarDefinition>();
			colorbarDefinitions = new ColorBarDefinition[]{colorbarDefinitionMock};
			jobSheetInfoMock = Mocks.CreateMock<IJobSheetLength>();
			sheetAlignmentMock = Mocks.CreateMock<IPressSheetAlignment>();
			pressMock = Mocks.CreateMock<Press>();
			zoneGeneratorMock = Mocks.CreateMock<ZoneGenerator>();
			patchCollectorMock = Mocks.CreateMock<PatchMeasuredCollector>();
			measuredPatchMock1 = Mocks.CreateMock<PatchMeasured>();
			measuredPatchMock2 = Mocks.CreateMock<PatchMeasured>();
			measuredPatchMock3 = Mocks.CreateMock<PatchMeasured>();

			StoreConstructor(() => instance = new SolidColorbarResultHandler(resultParserMock, spotMeasurementConvertMock));
		}
		
		[Test]
		public void TestConstructor()
		{
            // Nothing is recorded, so any call that reaches a strict mock during this step fails
            // the test.
            ReplayAndVerify(() => { });
		}
		
		[Test]
		public void TestSetReceiverParam()
		{
			// The receiver parameters must reach both collaborators with exactly these values.
			ExpectSetReceiverParam();

            ReplayAndVerify(() =>
                {
			        CallSetReceiverParam();
                });
		}
		
		[Test]
		public void TestHandleMeasurementResults()
		{
			var resultBytes = new byte[123];
			var expectedSpotMeasurements = new Dictionary<int, List<TCapricornSpotMeasurement>>();
			var expectedPatchMesreseds = new List<PatchMeasured>();
			expectedPatchMesreseds.Add(measuredPatchMock1);
			expectedPatchMesreseds.Add(measuredPatchMock2);
			expectedPatchMesreseds.Add(measuredPatchMock3);

			// Expected flow: parameters forwarded, bytes parsed into per-zone readings, readings
			// averaged into three patches, collector cleared, then each patch classified and
			// routed.
			ExpectSetReceiverParam();
			Expect.Call(resultParserMock.ParseResultsToSpotMeasurements(resultBytes)).Return(expectedSpotMeasurements);
			Expect.Call(spotMeasurementConvertMock.AverageSpotMeasurementsIntoMeasuredPatches(expectedSpotMeasurements)).Return(expectedPatchMesreseds);

			patchCollectorMock.Clear();
			
			Expect.Call(measuredPatchMock1.Type).Return(EPatchType.Managed);
			var returnedInkwells1 = new int[3];
			Expect.Call(measuredPatchMock1.GetInkwellsForPatch()).Return(returnedInkwells1);
			Expect.Call(measuredPatchMock1.ZoneNumber).Return(3);
			// A managed patch goes both to the zone generator, at bar index 0, and to the
			// collector with its status.
			Expect.Call(zoneGeneratorMock.IsPatchEnabled(EPatchType.Managed, returnedInkwells1, 3)).Return(EPatchManagedStatus.ManagedPatch);
			zoneGeneratorMock.AddColorBarPatch(measuredPatchMock1, 0);
			patchCollectorMock.AddPatch(measuredPatchMock1, 0, EPatchManagedStatus.ManagedPatch);
			
			Expect.Call(measuredPatchMock2.Type).Return(EPatchType.Ink);
			var returnedInkwells2 = new int[3];
			Expect.Call(measuredPatchMock2.GetInkwellsForPatch()).Return(returnedInkwells2);
			Expect.Call(measuredPatchMock2.ZoneNumber).Return(5);
			// Patch 2 is non-managed, so only the collector receives it; an AddColorBarPatch call
			// for it would fail the strict mock.
			Expect.Call(zoneGeneratorMock.IsPatchEnabled(EPatchType.Ink, returnedInkwells2, 5)).Return(EPatchManagedStatus.NonManagedPatch);
			patchCollectorMock.AddPatch(measuredPatchMock2, 0, EPatchManagedStatus.NonManagedPatch);

			Expect.Call(measuredPatchMock3.Type).Return(EPatchType.TVI);
			var returnedInkwells3 = new int[3];
			Expect.Call(measuredPatchMock3.GetInkwellsForPatch()).Return(returnedInkwells3);
			Expect.Call(measuredPatchMock3.ZoneNumber).Return(7);
			Expect.Call(zoneGeneratorMock.IsPatchEnabled(EPatchType.TVI, returnedInkwells3, 7)).Return(EPatchManagedStatus.ManagedPatch);
			zoneGeneratorMock.AddColorBarPatch(measuredPatchMock3, 0);
			patchCollectorMock.AddPatch(measuredPatchMock3, 0, EPatchManagedStatus.ManagedPatch);

			// After all patches, the zone generator broadcasts remaining segments and completion.
			// No ordered block is used, so the test checks which calls occur, not their sequence.
			zoneGeneratorMock.BroadcastRemainingSegments();
			zoneGeneratorMock.BroadcastMeasurementComplete();

            ReplayAndVerify(() =>
                {
			        CallSetReceiverParam();
			        Assert.IsTrue(instance.HandleMeasurementResults(resultBytes));
                });
		}
		
		[Test]
		public void TestHandleMeasurementResultsFailedToParseResults()
		{
			var resultBytes = new byte[123];

			ExpectSetReceiverParam();
			// With a null parse result, the handler must return false without calling the
			// converter and must expose the parser's two error messages through its own getters.
			Expect.Call(resultParserMock.ParseResultsToSpotMeasurements(resultBytes)).Return(null);
			Expect.Call(resultParserMock.GetErrorMessage()).Return("This is the error");
			Expect.Call(resultParserMock.GetDetailsErrorMessage()).Return("These are the details");

            ReplayAndVerify(() =>
                {
			        CallSetReceiverParam();
			        Assert.IsFalse(instance.HandleMeasurementResults(resultBytes));
			        Assert.AreEqual("This is the error", instance.GetHandleMeasurementResultsError());
			        Assert.AreEqual("These are the details", instance.GetHandleMeasurementResultsDetailError());
                });
		}
		
		private void CallSetReceiverParam()
		{
			// The parser gets the flag, sheet length, alignment, location and press; the converter
			// gets the bars and the two enumeration values. The zone generator and collector are
			// not forwarded to either.
			instance.SetReceiverParam(true, colorbarDefinitions, jobSheetInfoMock, sheetAlignmentMock, EColorbarLocation.None, pressMock, zoneGeneratorMock, patchCollectorMock, EIllumObs.cIllumObs_DIN, EDensityStatus.cDensityStatus_T);
		}

		private void ExpectSetReceiverParam()
		{
			resultParserMock.SetReceiverParam(true, jobSheetInfoMock, sheetAlignmentMock, EColorbarLocation.None, pressMock);
			spotMeasurementConvertMock.SetReceiverParam(colorbarDefinitions, EIllumObs.cIllumObs_DIN, EDensityStatus.cDensityStatus_T);
		}

		private static PatchMeasured PatchInZone(int iZone)
		{
			// Builds a real solid patch and moves it into the given zone, for the test that uses a
			// real ZoneGenerator.
			var patch = new PatchMeasured(Patch.CreateSolid(1, 5, 5), null, 0, 5, false);
			patch.UpdateZone(iZone);
			return patch;
		}

		/// <summary>
		/// Two bars: zone 2 has a patch on the first bar only, so it is broadcast when the second
		/// bar moves from zone 1 to zone 3, under its own number.
		/// </summary>
		[Test]
		public void TestZoneGeneratorBroadcastsEachZoneUnderItsOwnNumber()
		{
			var zoneGenerator = new ZoneGenerator(2);
			var broadcast = new List<int>();
			// Records only the zone number of each broadcast, in the order received.
			zoneGenerator.AddZoneAddedListener((iZone, zone) => broadcast.Add(iZone));
			zoneGenerator.AddColorBarPatch(PatchInZone(1), 0);
			zoneGenerator.AddColorBarPatch(PatchInZone(2), 0);
			zoneGenerator.AddColorBarPatch(PatchInZone(1), 1);
			zoneGenerator.AddColorBarPatch(PatchInZone(3), 1);
			// Only zones 1 and 2 are expected, in that order. Zone 3, which appears only on the
			// second bar, has not been broadcast, and this test makes no
			// BroadcastRemainingSegments call.
			CollectionAssert.AreEqual(new[] { 1, 2 }, broadcast);
		}
	}
}
