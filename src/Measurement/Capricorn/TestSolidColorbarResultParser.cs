/*
 * NUnit tests for SolidColorbarResultParser built on Rhino Mocks: each test records the calls it
 * expects on strict mocks, then ReplayAndVerify runs the parser and checks the recorded calls
 * against what happened. The parse tests feed three marshalled spot measurements back to back.
 * They script the zone locator so the first two land in zone 8 and the third in zone 9, or so the
 * second finds no zone. The per-patch sequence of press, sheet and locator calls is repeated for
 * each measurement in the order the parser must make them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.SpotMeasurement;
using ATSIICore.Util;
using NUnit.Framework;
using PressInterface;
using Rhino.Mocks;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.Utility.Rhino;
using Marshal2 = AlraLio.Utility.Marshal;

namespace ATSII.Measurement.Capricorn
{
  [TestFixture]
  public class TestSolidColorbarResultParser : MockTestClass
  {
    private SolidColorbarResultParser instance;
    private PatchToZoneLocator patchToZoneLocatorMock;
    private IJobSheetLength jobSheetInfoMock;
    private IPressSheetAlignment sheetAlignmentMock;
    private Press pressMock;
    private TCapricornSpotMeasurement rawMeasurement1;
    private TCapricornSpotMeasurement rawMeasurement2;
    private TCapricornSpotMeasurement rawMeasurement3;
    private SheetFlipDeterminerFactory sheetFlipDeterminerFactoryMock;
    private SheetFlipDeterminer sheetFlipDeterminerMock;
    private PressToolOptionsFromIniFile pressToolOptionsMock;

    /// <summary>
    /// The parser is built in a delegate handed to StoreConstructor rather than here; its flags
    /// true and false reappear as false, true after the options in the factory Create call that
    /// ExpectSetReceiverParam records.
    /// </summary>
    protected override void SetupImpl()
    {
      patchToZoneLocatorMock = Mocks.CreateMock<PatchToZoneLocator>();
      sheetFlipDeterminerFactoryMock = Mocks.CreateMock<SheetFlipDeterminerFactory>();
      jobSheetInfoMock = Mocks.CreateMock<IJobSheetLength>();
      sheetAlignmentMock = Mocks.CreateMock<IPressSheetAlignment>();
      pressMock = Mocks.CreateMock<Press>();
      sheetFlipDeterminerMock = Mocks.CreateMock<SheetFlipDeterminer>();
      pressToolOptionsMock = Mocks.CreateMock<PressToolOptionsFromIniFile>();

      InitializeRawMeasurements();

      StoreConstructor(
        delegate
          {
            instance = new SolidColorbarResultParser(patchToZoneLocatorMock, sheetFlipDeterminerFactoryMock, true, false, pressToolOptionsMock);
          }
      );
    }

    /// <summary>
    /// The three measurements are identical apart from their X positions 8.5, 15.5 and 30.5, so
    /// tests tell them apart only by position and order; the last five density channels are -1.
    /// </summary>
    private void InitializeRawMeasurements()
    {
      rawMeasurement1 = new TCapricornSpotMeasurement(new double[31], new double[31], 8.5);
      rawMeasurement1.MeasuredDensity = new DENSITYSTRUCT(1, 2, 3, 4, -1, -1, -1, -1, -1);
      rawMeasurement1.MeasuredPolarizedDensity = new DENSITYSTRUCT(1.1, 2.2, 3.3, 4.4, -1, -1, -1, -1, -1);

      rawMeasurement2 = new TCapricornSpotMeasurement(new double[31], new double[31], 15.5);
      rawMeasurement2.MeasuredDensity = new DENSITYSTRUCT(1, 2, 3, 4, -1, -1, -1, -1, -1);
      rawMeasurement2.MeasuredPolarizedDensity = new DENSITYSTRUCT(1.1, 2.2, 3.3, 4.4, -1, -1, -1, -1, -1);

      rawMeasurement3 = new TCapricornSpotMeasurement(new double[31], new double[31], 30.5);
      rawMeasurement3.MeasuredDensity = new DENSITYSTRUCT(1, 2, 3, 4, -1, -1, -1, -1, -1);
      rawMeasurement3.MeasuredPolarizedDensity = new DENSITYSTRUCT(1.1, 2.2, 3.3, 4.4, -1, -1, -1, -1, -1);
    }

    /// <summary>
    /// With no expectations recorded, any call the constructor made on a strict mock would fail the
    /// test.
    /// </summary>
    [Test]
    public void TestConstructor()
    {
      ReplayAndVerify(
          delegate
          {
          }
      );
    }

    [Test]
    public void TestSetReceiverParam()
    {
      ExpectSetReceiverParam(EColorbarLocation.Left, true);

      ReplayAndVerify(
          delegate
            {
              instance.SetReceiverParam(true, jobSheetInfoMock, sheetAlignmentMock, EColorbarLocation.Left, pressMock);
            }
      );
    }

    /// <summary>
    /// SetReceiverParam is expected to query the press type once and pass it, with location, side
    /// and options, to the flip-determiner factory; the returned determiner mock is what
    /// GetCenterOfPatchfromSheetEdge later receives.
    /// </summary>
    private void ExpectSetReceiverParam(EColorbarLocation location, bool isFront)
    {
      Expect.Call(pressMock.GetPressType()).Return(EPressType.EPT_Type1);
      Expect.Call(sheetFlipDeterminerFactoryMock.Create(location, EPressType.EPT_Type1, isFront, pressToolOptionsMock, false, true)).Return(sheetFlipDeterminerMock);
    }

    [Test]
    public void TestParseResultsToSpotMeasurements()
    {
      byte[] inputBytes = GenerateSerializedSpotMeasurementData();

      ExpectSetReceiverParam(EColorbarLocation.Left, true);

      // Each measurement triggers the same run: sheet length, patch centre from the sheet edge,
      // press zone geometry, sheet alignment and offset, zone count, zone direction, sheet length
      // again, then FindPatchZone with the centre returned earlier.
      Expect.Call(jobSheetInfoMock.GetSheetLength()).Return(500.4);
      // The first patch is located from its own X position, 8.5; the mocked centre 9.5 is what
      // FindPatchZone must then receive.
      Expect.Call(patchToZoneLocatorMock.GetCenterOfPatchfromSheetEdge(8.5, 500.4, sheetFlipDeterminerMock)).Return(9.5);
      Expect.Call(pressMock.ZoneWidth).Return(32.5);
      Expect.Call(pressMock.AlleyZoneWidth).Return(30.5);
      Expect.Call(pressMock.PressSize).Return(600.25);
      Expect.Call(sheetAlignmentMock.GetPressSheetAlignment()).Return(ESheetAlignment.DriveSide);
      Expect.Call(sheetAlignmentMock.GetAlignmentOffsetMM()).Return(0);
      Expect.Call(pressMock.ZoneCount).Return(30);
      Expect.Call(pressMock.UseTopZoneAscending()).Return(true);
      Expect.Call(jobSheetInfoMock.GetSheetLength()).Return(500.4);
      Expect.Call(patchToZoneLocatorMock.FindPatchZone(32.5, 30.5, 600.25, 9.5, ESheetAlignment.DriveSide, 0, 30, true, 0, 500.4)).Return(8);

      Expect.Call(jobSheetInfoMock.GetSheetLength()).Return(500.4);
      // Later patches are located from the midpoint of consecutive X positions: (8.5 + 15.5) / 2 =
      // 12 here, and (15.5 + 30.5) / 2 = 23 for the third.
      Expect.Call(patchToZoneLocatorMock.GetCenterOfPatchfromSheetEdge(12, 500.4, sheetFlipDeterminerMock)).Return(13);
      Expect.Call(pressMock.ZoneWidth).Return(32.5);
      Expect.Call(pressMock.AlleyZoneWidth).Return(30.5);
      Expect.Call(pressMock.PressSize).Return(600.25);
      Expect.Call(sheetAlignmentMock.GetPressSheetAlignment()).Return(ESheetAlignment.DriveSide);
      Expect.Call(sheetAlignmentMock.GetAlignmentOffsetMM()).Return(0);
      Expect.Call(pressMock.ZoneCount).Return(30);
      Expect.Call(pressMock.UseTopZoneAscending()).Return(true);
      Expect.Call(jobSheetInfoMock.GetSheetLength()).Return(500.4);
      // The second patch also maps to zone 8, so both measurements must be grouped under one key.
      Expect.Call(patchToZoneLocatorMock.FindPatchZone(32.5, 30.5, 600.25, 13, ESheetAlignment.DriveSide, 0, 30, true, 7, 500.4)).Return(8);

      Expect.Call(jobSheetInfoMock.GetSheetLength()).Return(500.4);
      Expect.Call(patchToZoneLocatorMock.GetCenterOfPatchfromSheetEdge(23, 500.4, sheetFlipDeterminerMock)).Return(20);
      Expect.Call(pressMock.ZoneWidth).Return(32.5);
      Expect.Call(pressMock.AlleyZoneWidth).Return(30.5);
      Expect.Call(pressMock.PressSize).Return(600.25);
      Expect.Call(sheetAlignmentMock.GetPressSheetAlignment()).Return(ESheetAlignment.DriveSide);
      Expect.Call(sheetAlignmentMock.GetAlignmentOffsetMM()).Return(0);
      Expect.Call(pressMock.ZoneCount).Return(30);
      Expect.Call(pressMock.UseTopZoneAscending()).Return(true);
      Expect.Call(jobSheetInfoMock.GetSheetLength()).Return(500.4);
      // The third patch maps to zone 9, giving two zones in the result.
      Expect.Call(patchToZoneLocatorMock.FindPatchZone(32.5, 30.5, 600.25, 20, ESheetAlignment.DriveSide, 0, 30, true, 15, 500.4)).Return(9);

      ReplayAndVerify(
          delegate
            {
              instance.SetReceiverParam(true, jobSheetInfoMock, sheetAlignmentMock, EColorbarLocation.Left, pressMock);
              // Parsing calls the sheet, alignment and press mocks handed to SetReceiverParam, so
              // that call comes first.
              Dictionary<int, List<TCapricornSpotMeasurement>> actual = instance.ParseResultsToSpotMeasurements(inputBytes);
              Assert.AreEqual(2, actual.Count);
              Assert.IsTrue(actual.ContainsKey(8));
              Assert.IsTrue(actual.ContainsKey(9));
              // Within a zone, measurements keep their input order, and each XPosMM comes through
              // unchanged.
              List<TCapricornSpotMeasurement> measurementsInZone8 = actual[8];
              Assert.AreEqual(2, measurementsInZone8.Count);
              Assert.AreEqual(rawMeasurement1, measurementsInZone8[0]);
              Assert.AreEqual(8.5, measurementsInZone8[0].XPosMM);
              Assert.AreEqual(rawMeasurement2, measurementsInZone8[1]);
              Assert.AreEqual(15.5, measurementsInZone8[1].XPosMM);
              List<TCapricornSpotMeasurement> measurementsInZone9 = actual[9];
              Assert.AreEqual(1, measurementsInZone9.Count);
              Assert.AreEqual(rawMeasurement3, measurementsInZone9[0]);
              Assert.AreEqual(30.5, measurementsInZone9[0].XPosMM);
            }
      );
    }

    /// <summary>
    /// The second patch's zone lookup returns -1 and no calls are recorded for the third
    /// measurement, so the parser must stop at the first patch it cannot place.
    /// </summary>
    [Test]
    public void TestParseResultsToSpotMeasurementsCouldntFindZone()
    {
      byte[] inputBytes = GenerateSerializedSpotMeasurementData();

      ExpectSetReceiverParam(EColorbarLocation.Left, true);

      Expect.Call(jobSheetInfoMock.GetSheetLength()).Return(500.4);
      Expect.Call(patchToZoneLocatorMock.GetCenterOfPatchfromSheetEdge(8.5, 500.4, sheetFlipDeterminerMock)).Return(9.5);
      Expect.Call(pressMock.ZoneWidth).Return(32.5);
      Expect.Call(pressMock.AlleyZoneWidth).Return(30.5);
      Expect.Call(pressMock.PressSize).Return(600.25);
      Expect.Call(sheetAlignmentMock.GetPressSheetAlignment()).Return(ESheetAlignment.DriveSide);
      Expect.Call(sheetAlignmentMock.GetAlignmentOffsetMM()).Return(0);
      Expect.Call(pressMock.ZoneCount).Return(30);
      Expect.Call(pressMock.UseTopZoneAscending()).Return(true);
      Expect.Call(jobSheetInfoMock.GetSheetLength()).Return(500.4);
      Expect.Call(patchToZoneLocatorMock.FindPatchZone(32.5, 30.5, 600.25, 9.5, ESheetAlignment.DriveSide, 0, 30, true, 0, 500.4)).Return(8);

      Expect.Call(jobSheetInfoMock.GetSheetLength()).Return(500.4);
      Expect.Call(patchToZoneLocatorMock.GetCenterOfPatchfromSheetEdge(12, 500.4, sheetFlipDeterminerMock)).Return(13);
      Expect.Call(pressMock.ZoneWidth).Return(32.5);
      Expect.Call(pressMock.AlleyZoneWidth).Return(30.5);
      Expect.Call(pressMock.PressSize).Return(600.25);
      Expect.Call(sheetAlignmentMock.GetPressSheetAlignment()).Return(ESheetAlignment.DriveSide);
      Expect.Call(sheetAlignmentMock.GetAlignmentOffsetMM()).Return(0);
      Expect.Call(pressMock.ZoneCount).Return(30);
      Expect.Call(pressMock.UseTopZoneAscending()).Return(true);
      Expect.Call(jobSheetInfoMock.GetSheetLength()).Return(500.4);
      Expect.Call(patchToZoneLocatorMock.FindPatchZone(32.5, 30.5, 600.25, 13, ESheetAlignment.DriveSide, 0, 30, true, 7, 500.4)).Return(-1);
      ReplayAndVerify(
          delegate
            {
              instance.SetReceiverParam(true, jobSheetInfoMock, sheetAlignmentMock, EColorbarLocation.Left, pressMock);
              // On failure the parser returns null and sets both messages; the position quoted is
              // 15.5, the second measurement's own X position, not the midpoint 12 used to locate
              // it.
              Assert.IsNull(instance.ParseResultsToSpotMeasurements(inputBytes));
              Assert.AreEqual("Could not place measured patch at position 15.5 into a valid zone.", instance.GetErrorMessage());
              Assert.AreEqual("Please verify that the press and sheet alignment are correct for this job.", instance.GetDetailsErrorMessage());
            }
      );
    }

    /// <summary>
    /// Builds the parser's input as a flat byte array of three measurements in order, each taking
    /// exactly Marshal.SizeOf bytes of TCapricornSpotMeasurement; only that many bytes of each
    /// serialized form are copied.
    /// </summary>
    private byte[] GenerateSerializedSpotMeasurementData()
    {
      int sizeOfMeasurement = Marshal.SizeOf(typeof(TCapricornSpotMeasurement));
      byte[] result = new byte[sizeOfMeasurement * 3];
      byte[] rawData1 = Marshal2.RawSerializeEx(rawMeasurement1);
      byte[] rawData2 = Marshal2.RawSerializeEx(rawMeasurement2);
      byte[] rawData3 = Marshal2.RawSerializeEx(rawMeasurement3);
      Array.Copy(rawData1, 0, result, 0, sizeOfMeasurement);
      Array.Copy(rawData2, 0, result, sizeOfMeasurement, sizeOfMeasurement);
      Array.Copy(rawData3, 0, result, sizeOfMeasurement * 2, sizeOfMeasurement);
      return result;
    }
  }
}
