/*
 * Tests CustomTargetCgatsWriter, which writes the patches of a MeasuredPatchIterator to a CGATS.17
 * text file in the folder given by IProfileDirectoryHelper and returns the file name. SetupData
 * records a strict mock iterator holding three patches, with or without CMYK. AssertData reads the
 * file back line by line, checking the header, the field list and every data row. The tests vary
 * the writer's constructor flag, which selects originator and instrument strings, as well as CMYK
 * presence, spectral output and the current culture.
 */
using System;
using System.Globalization;
using System.IO;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.ColorEnumerations;
using AlraLio.Localization;
using AlraLio.Utility;
using AlraLio.Utility.IniFile;
using AlraLio.Utility.Rhino;

namespace ATSII.Measurement.CustomChart
{
	// ReSharper disable InconsistentNaming

	[TestFixture]
	public class TestCustomTargetCgatsWriter : MockTestClass
	{
		string _directoryName;
		IProfileDirectoryHelper _profileLocationHelper;

		protected override void SetupImpl()
		{
			// Only a path; the folder is not created here. The tests rely on the writer creating
			// it, and TearDown deletes it afterwards.
			_directoryName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			_profileLocationHelper = Mocks.CreateMock<IProfileDirectoryHelper>();
		}

		[TearDown]
		public void TearDown()
		{
			Directory.Delete(_directoryName, true);
		}

		MeasuredPatchIterator SetupData(bool hasCmyk)
		{
			// The output folder is asked for exactly once per write.
			Expect.Call(_profileLocationHelper.GetCustomTargetsOutputDirectory()).Return(_directoryName);

			MeasuredPatchIterator patchIterator = Mocks.CreateMock<MeasuredPatchIterator>();
			// D50_2Deg is what produces the two WEIGHTING_FUNCTION lines, "ILLUMINANT, D50" and
			// "OBSERVER, 2 degree".
			Expect.Call(patchIterator.IluminantObserver).Return(EIllumObs.D50_2Deg);

			// 31 bands match SPECTRAL_400 to SPECTRAL_700 in 10 nm steps.
			double[] refls = new double[31];
			double[] refls2 = new double[31];
			double[] refls3 = new double[31];
			for (int i = 0; i < 31; i++)
			{
				// Flat spectra appear in the file divided by 100, so 1.001 becomes 0.01, 2.22
				// becomes 0.0222 and 3 becomes 0.03.
				refls[i] = 1.001;
				refls2[i] = 2.22;
				refls3[i] = 3;
			}

			// MoveNext returns true three times and then false (recorded below), ending the loop.
			Expect.Call(patchIterator.MoveNext()).Return(true).Repeat.Times(3);

			Expect.Call(patchIterator.HasCMYK).Return(hasCmyk);
			// NumberOfPatches feeds the NUMBER_OF_SETS 3 header line.
			Expect.Call(patchIterator.NumberOfPatches).Return(3);
			Expect.Call(patchIterator.PatchNumber).Return(1);

			if (hasCmyk)
			{
				// CMYK is written with at most two decimals and no trailing zeros: 1.1 stays
				// "1.1", 1 becomes "1" and 2.22222 becomes "2.22".
				Expect.Call(patchIterator.CMYK).Return(new[] { 1.1, 1d, 1d, 1d });
			}

			Expect.Call(patchIterator.M0Refls).Return(refls);
			Expect.Call(patchIterator.PatchNumber).Return(2);

			if (hasCmyk)
			{
				Expect.Call(patchIterator.CMYK).Return(new[] { 2.22222, 2d, 2d, 2d });
			}

			Expect.Call(patchIterator.M0Refls).Return(refls2);
			Expect.Call(patchIterator.PatchNumber).Return(3);

			if (hasCmyk)
			{
				Expect.Call(patchIterator.CMYK).Return(new[] { 0d, 3d, 3d, 3d });
			}

			Expect.Call(patchIterator.M0Refls).Return(refls3);

			// A fourth PatchNumber and M0Refls read is recorded beyond the three per-patch reads,
			// and verification requires the writer to consume it.
			Expect.Call(patchIterator.PatchNumber).Return(3);
			Expect.Call(patchIterator.M0Refls).Return(refls3);

			Expect.Call(patchIterator.MoveNext()).Return(false);
			return patchIterator;
		}

		/// <summary>
		/// CREATED is compared with today's date, formatted yyyy/MM/dd.
		/// </summary>
		static void AssertData(string fileName, string targetName, string originator, string instrumentName, bool hasCmyk, bool hasSpectral)
		{
			Assert.IsTrue(File.Exists(fileName));

			using (StreamReader reader = new StreamReader(fileName))
			{
				Assert.AreEqual("CGATS.17", reader.ReadLine());
				Assert.AreEqual(string.Format("ORIGINATOR\t\"{0}\"", originator), reader.ReadLine());
				Assert.AreEqual(string.Format("DESCRIPTOR\t\"{0} Custom Chart: {1}\"", instrumentName, targetName), reader.ReadLine());
				Assert.AreEqual(string.Format("CREATED\t\"{0}\"", DateTime.Now.ToString("yyyy/MM/dd")), reader.ReadLine());
				Assert.AreEqual("FORMAT_VERSION\t2", reader.ReadLine());
				Assert.AreEqual(string.Format("INSTRUMENTATION\t\"{0}\"", instrumentName), reader.ReadLine());
				if (hasCmyk)
				{
					// 39 fields is SAMPLE_ID, 4 CMYK, 3 Lab and 31 spectral columns; without CMYK
					// it is 35.
					Assert.AreEqual("NUMBER_OF_FIELDS	39", reader.ReadLine());
				}
				else
				{
					Assert.AreEqual("NUMBER_OF_FIELDS	35", reader.ReadLine());
				}
				Assert.AreEqual("WEIGHTING_FUNCTION	\"ILLUMINANT, D50\"", reader.ReadLine());
				Assert.AreEqual("WEIGHTING_FUNCTION	\"OBSERVER, 2 degree\"", reader.ReadLine());
				Assert.AreEqual("BEGIN_DATA_FORMAT", reader.ReadLine());
				string spectralHeader = hasSpectral ? "\tSPECTRAL_400\tSPECTRAL_410\tSPECTRAL_420\tSPECTRAL_430\tSPECTRAL_440\tSPECTRAL_450\tSPECTRAL_460\tSPECTRAL_470\tSPECTRAL_480\tSPECTRAL_490\tSPECTRAL_500\tSPECTRAL_510\tSPECTRAL_520\tSPECTRAL_530\tSPECTRAL_540\tSPECTRAL_550\tSPECTRAL_560\tSPECTRAL_570\tSPECTRAL_580\tSPECTRAL_590\tSPECTRAL_600\tSPECTRAL_610\tSPECTRAL_620\tSPECTRAL_630\tSPECTRAL_640\tSPECTRAL_650\tSPECTRAL_660\tSPECTRAL_670\tSPECTRAL_680\tSPECTRAL_690\tSPECTRAL_700" : string.Empty;
				if (hasCmyk)
				{
					Assert.AreEqual("SAMPLE_ID\tCMYK_C\tCMYK_M\tCMYK_Y\tCMYK_K\tLAB_L\tLAB_A\tLAB_B" + spectralHeader, reader.ReadLine());
				}
				else
				{
					Assert.AreEqual("SAMPLE_ID\tLAB_L\tLAB_A\tLAB_B" + spectralHeader, reader.ReadLine());
				}
				Assert.AreEqual("END_DATA_FORMAT", reader.ReadLine());
				Assert.AreEqual(string.Format("NUMBER_OF_SETS	3"), reader.ReadLine());
				Assert.AreEqual("BEGIN_DATA", reader.ReadLine());
				string refls1 = hasSpectral ? "\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01\t0.01" : string.Empty;
				string refls2 = hasSpectral ? "\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222\t0.0222" : string.Empty;
				string refls3 = hasSpectral ? "\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03\t0.03" : string.Empty;
				if (hasCmyk)
				{
					// Lab values come from the scaled reflectance. A flat spectrum is neutral,
					// giving a = b = 0.00, and Y = 0.01001 gives L = 116 × 0.2156 − 16 ≈ 9.00.
					// Likewise 0.0222 gives 16.60 and 0.03 gives 20.04.
					Assert.AreEqual("1\t1.1\t1\t1\t1\t9.00\t0.00\t0.00" + refls1, reader.ReadLine());
					Assert.AreEqual("2\t2.22\t2\t2\t2\t16.60\t0.00\t0.00" + refls2, reader.ReadLine());
					Assert.AreEqual("3\t0\t3\t3\t3\t20.04\t0.00\t0.00" + refls3, reader.ReadLine());
				}
				else
				{
					Assert.AreEqual("1\t9.00\t0.00\t0.00" + refls1, reader.ReadLine());
					Assert.AreEqual("2\t16.60\t0.00\t0.00" + refls2, reader.ReadLine());
					Assert.AreEqual("3\t20.04\t0.00\t0.00" + refls3, reader.ReadLine());
				}
				Assert.AreEqual("END_DATA", reader.ReadLine());
				// Nothing may follow END_DATA.
				Assert.IsNull(reader.ReadLine());
			}
		}

		[Test]
		public void test_Write_Belrero()
		{
			// A true flag selects the first originator and instrument strings; false selects the
			// others.
			CustomTargetCgatsWriter target = new CustomTargetCgatsWriter(_profileLocationHelper, true);
			MeasuredPatchIterator measurementIterator = SetupData(false);

			ReplayAndVerify(
				() =>
				{
					const string targetName = "MyTarget";
					// The last argument turns the spectral columns on or off. It also changes
					// which instrument string is written.
					string fileName = target.Write(targetName, DeviceMeasurementCondition.DensityStandardT, measurementIterator, true);
					AssertData(fileName, targetName, "Belrero", "PDC-SII ICC", false, true);
				});
		}

		[Test]
		public void test_Write_ITX()
		{
			CustomTargetCgatsWriter target = new CustomTargetCgatsWriter(_profileLocationHelper, false);
			MeasuredPatchIterator measurementIterator = SetupData(true);
			ReplayAndVerify(
				() =>
				{
					const string targetName = "MyTarget";
					string fileName = target.Write(targetName, DeviceMeasurementCondition.DensityStandardT, measurementIterator, true);
					AssertData(fileName, targetName, "Sample Instruments Co.", "IntelliTrax2", true, true);
				});
		}

		[Test]
		public void test_Write_noSpectral()
		{
			CustomTargetCgatsWriter target = new CustomTargetCgatsWriter(_profileLocationHelper, false);
			MeasuredPatchIterator measurementIterator = SetupData(true);
			ReplayAndVerify(
				() =>
				{
					const string targetName = "MyTarget";
					string fileName = target.Write(targetName, DeviceMeasurementCondition.DensityStandardT, measurementIterator, false);
					AssertData(fileName, targetName, "Sample Instruments Co.", "IntelliTrax ICC", true, false);
				});
		}

		[Test]
		public void test_Write_DiffLocale()
		{
			CultureInfo originalCulture = CultureManager.Culture;
			// fr-FR uses comma decimals, yet the file must still use dots. The finally block
			// restores the culture for later tests.
			CultureManager.SetCurrentCulture(new CultureInfo("fr-FR"));
			try
			{
				test_Write_ITX();
			}
			finally
			{
				CultureManager.SetCurrentCulture(originalCulture);
			}
		}

		// ReSharper restore InconsistentNaming
	}
}
