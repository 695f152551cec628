/*
 * Unit tests for building the Capricorn solid-colorbar measurement command, the byte array that
 * BuildCommand returns for one solid colorbar segment. The helper, ink wells, paper reflectances
 * and segment are mocks. The helper's ink-array bytes and reflectance doubles are fixed so the
 * test can find them in the output. TestBuildCommand walks the result with a running offset,
 * starting with a 64-byte ASCII command ID. It then checks the header fields in order: the header
 * size and measurement conditions, the ink bytes, 31 reflectances, the paper info and the
 * per-ink-well entries. The static helpers compare byte arrays and build or extract the 64-byte
 * ID.
 */
using ATSII.Driver.Commands;
using ATSII.Driver.Components;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using NUnit.Framework;
using Rhino.Mocks;
using System;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Rhino;

using System.Runtime.InteropServices;

namespace ATSII.Measurement.Capricorn
{
    [TestFixture]
    // ReSharper disable once InconsistentNaming
    public class TestCapricornSolidColorbarMeasurementCommand : MockTestClass
    {
        private CapricornSolidColorbarMeasurementCommand instance = null;
        /// <summary>
        /// Mocked so that BuildCommand's calls to it return the ink and reflectance data recorded
        /// in the test.
        /// </summary>
        private ColorbarMeasurementHelper helperMock = null;
        private InkWellsInterface inkwellsMock = null;
        private IPaperRefls paperReflsMock = null;
        private TCapricornPaperInfo paperInfo;
        private ColorBar.ColorBarSegmentSolidBar solidColorbarSegmentMock;

        protected override void SetupImpl()
        {
            helperMock = Mocks.CreateMock<ColorbarMeasurementHelper>();
            inkwellsMock = Mocks.CreateMock<InkWellsInterface>();
            paperReflsMock = Mocks.CreateMock<IPaperRefls>();
            solidColorbarSegmentMock = Mocks.CreateMock<ColorBar.ColorBarSegmentSolidBar>();
            
            // A real paper info value with zero-filled arrays of 16, 13, 31 and 16 doubles; it is
            // written into the command and read back at the end of TestBuildCommand for
            // comparison.
            paperInfo = new TCapricornPaperInfo();
            paperInfo.FactoryUVCalibrationData = new double[16];
            paperInfo.PaperNarrowbandLEDData = new double[13];
            paperInfo.PaperUVExcludedData = new double[31];
            paperInfo.UserOffsetUVCalibrationData = new double[16];

            StoreConstructor(() =>
            {
                instance = new CapricornSolidColorbarMeasurementCommand(helperMock);
            });
        }

        [Test]
        public void TestConstructor()
        {
            ReplayAndVerify(() => {});
        }

        [Test]
        public void TestBuildCommand()
        {
            // Byte count of 16 TInk records, used both as the length of the ink array the helper
            // returns and as the span of command bytes that must match it.
            int numberOfInkWellsPerInk = Marshal.SizeOf(new TInk()) * 16;

            byte[] inksArrayBytes = new byte[numberOfInkWellsPerInk];
            Expect.Call(helperMock.BuildInksArrayStream(inkwellsMock)).Return(inksArrayBytes);

            // Exactly 31 values: 10, 10, 9 and 2 per source row. The read-back loop takes 31
            // doubles, so this count and the loop bound must agree.
            double[] paperReflsArray = new double[] { 1.0, 2.0, 3.0, 4.0, 5.0, 6.0, 7.0, 8.0, 9.0, 1.0,
                                                      1.1, 1.2, 1.3, 1.4, 1.5, 1.6, 1.7, 1.8, 1.9, 2.0, 
                                                      2.1, 2.2, 2.3, 24.0, 25.0, 26.0, 27.0, 28.0, 29.0, 
                                                      30.0, 31.0};
            
            Expect.Call(helperMock.BuildPaperRefls(paperReflsMock)).Return(paperReflsArray);
            Expect.Call(solidColorbarSegmentMock.PatchType).Return(ColorBar.EPatchType.Solid);
            // SetupResult lets NumberOfInkWells be read any number of times, while each
            // Expect.Call entry must happen exactly once.
            SetupResult.For(solidColorbarSegmentMock.NumberOfInkWells).Return(1);
            Expect.Call(solidColorbarSegmentMock.InkIndices).Return(new int[] { 2 });
            Expect.Call(solidColorbarSegmentMock.InkTintPercentages).Return(new int[] { 100 });

            ReplayAndVerify(() =>
                {
                    // test
                    byte[] actualCommand = instance.BuildCommand(EIllumObs.ATSII_D50_2, 
                                                                 EDensityStatus.ISO_T, 
                                                                 inkwellsMock, 
                                                                 paperReflsMock, 
                                                                 paperInfo, 
                                                                 solidColorbarSegmentMock);

                    // verify
                    Assert.AreEqual(64 + Marshal.SizeOf(new TCapricornSolidColorbarMeasurementHeader()), actualCommand.Length);
                    // The total length is the 64-byte ID plus the header struct size, so every
                    // later field must lie inside the marshalled header.
                    byte[] expectedCommandIDBytes = GetExpectedCommandIDBytes("SolidColorbarMeasurement");
                    byte[] actualCommandIDBytes = GetCommandIDBytes(actualCommand);
                    Assert.AreEqual(expectedCommandIDBytes, actualCommandIDBytes);

                    // get 4 bytes integer for the capricorn specific header size
                    int commandIndex = 64;
                    // Offset 64 holds the header size, an Int32 decoded with BitConverter.
                    Assert.AreEqual(Marshal.SizeOf(new TCapricornSolidColorbarMeasurementHeader()), BitConverter.ToInt32(actualCommand, commandIndex));
                    commandIndex += 4;
                        
                    // get 4 bytes integer for the EIllumObs
                    Assert.AreEqual(EIllumObs.ATSII_D50_2, (EIllumObs)Enum.ToObject(typeof(EIllumObs), actualCommand[commandIndex]));
                    // Enum slots are 4 bytes wide, but the check above reads only their first
                    // byte, which is enough for values under 256 on a little-endian host.
                    commandIndex += 4;

                    // get 4 bytes integer for the EDensityStatus
                    Assert.AreEqual(EDensityStatus.ISO_T, (EDensityStatus)Enum.ToObject(typeof(EDensityStatus), actualCommand[commandIndex]));
                    commandIndex += 4;

                    // get inkwell bytes
                    byte[] inkArrayBytes = new byte[inksArrayBytes.Length];
                    // Ink bytes start at offset 76 (64 + 4 + 4 + 4) and must match the helper's
                    // array byte for byte.
                    Array.Copy(actualCommand, commandIndex, inkArrayBytes, 0, inkArrayBytes.Length);
                    Assert.IsTrue(TestCapricornSolidColorbarMeasurementCommand.ByteArrayEqual(inksArrayBytes, inkArrayBytes));
                    commandIndex += inkArrayBytes.Length;
                            
                    // 31 doubles of 8 bytes each, 248 bytes in all, follow the ink array in the
                    // same order as paperReflsArray.
                    for (int i = 0; i < 31; i++)
                    {
                        // get 8 bytes double for paperRefl
                        double paperReflsArrayData = BitConverter.ToDouble(actualCommand, commandIndex);
                        commandIndex += 8;
                        Assert.AreEqual(paperReflsArray[i], paperReflsArrayData);
                    }
                    int paperInfoSize = Marshal.SizeOf(new TCapricornPaperInfo());
                    byte[] paperInfoBytes = new byte[paperInfoSize];
                    Array.Copy(actualCommand, commandIndex, paperInfoBytes, 0, paperInfoSize);
                    // The paper info slice is deserialized back into a TCapricornPaperInfo so it
                    // can be compared with the value passed to BuildCommand.
                    TCapricornPaperInfo actualPaperInfo = (TCapricornPaperInfo)AlraLio.Utility.Marshal.RawDeserializeEx(paperInfoBytes, typeof(TCapricornPaperInfo));
                    Assert.AreEqual(paperInfo, actualPaperInfo);
                    commandIndex += paperInfoSize;

                    // patch type (should always be 0 for solids whereas 1 for bars)
                    Assert.AreEqual(ColorBar.EPatchType.Solid, (ColorBar.EPatchType)Enum.ToObject(typeof(ColorBar.EPatchType), actualCommand[commandIndex]));
                    commandIndex += 4;

                    // get 4 bytes integer for numinkwells
                    Assert.AreEqual(1, BitConverter.ToInt32(actualCommand, commandIndex));
                    // Next comes the count of ink wells, then five Int32 values for the single
                    // well: index, begin percent, end percent, halftone type and scan type.
                    commandIndex += 4;                        

                    // ink index 1
                    Assert.AreEqual(0, BitConverter.ToInt32(actualCommand, commandIndex));
                    commandIndex += 4;

                    // ink begin percent 1
                    Assert.AreEqual(0, BitConverter.ToInt32(actualCommand, commandIndex));
                    commandIndex += 4;

                    // ink end percent 1
                    Assert.AreEqual(100, BitConverter.ToInt32(actualCommand, commandIndex));
                    // The end percent of 100 matches the value InkTintPercentages returned, and
                    // the begin percent stays 0.
                    commandIndex += 4;

                    // ink halftone type percent 1
                    Assert.AreEqual(0, BitConverter.ToInt32(actualCommand, commandIndex));
                    commandIndex += 4;

                    // ink scan type percent 1
                    Assert.AreEqual(0, BitConverter.ToInt32(actualCommand, commandIndex));
                });        
        }

        /// <summary>
        /// Compares element by element: false on a length mismatch or at the first differing byte,
        /// true for two empty arrays; reading Length on a null argument throws.
        /// </summary>
        private static bool ByteArrayEqual(byte[] bytes1, byte[] bytes2)
        {
            if (bytes1.Length == bytes2.Length)
            {
                for (int i = 0; i < bytes1.Length; i++)
                {
                    if (bytes1[i] != bytes2[i])
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        private static byte[] GetExpectedCommandIDBytes(string command)
        {
            // The ID field is 64 bytes with the ASCII name at the front. SolidColorbarMeasurement
            // takes 24 bytes, and the remaining 40 stay zero; CopyTo throws if a name exceeds 64
            // bytes.
            byte[] expectedCommandIDBytes = new byte[64];
            System.Text.Encoding.ASCII.GetBytes(command).CopyTo(expectedCommandIDBytes, 0);
            return expectedCommandIDBytes;
        }

        private static byte[] GetCommandIDBytes(byte[] wholeCommand)
        {
            byte[] commandIDBytes = new byte[64];
            // Copies the first 64 bytes; Array.Copy throws if the command is shorter than that.
            Array.Copy(wholeCommand, commandIDBytes, 64);
            return commandIDBytes;
        }
    }
}
