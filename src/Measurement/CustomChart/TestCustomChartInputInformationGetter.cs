/*
 * Tests for CustomChartInputInformationGetter, using NUnit with Rhino Mocks. Each test gets a
 * fresh random temp folder, which the getter scans for target files, and a strict mock INI
 * factory. Tests record the INI reads they expect, first header keys from the CustomTarget section
 * and then numbered entries from Patches, in the order the getter is meant to make them. They then
 * run the lookup inside ReplayAndVerify, so the recorded reads are checked against the ones made.
 * Failure cases end the recording at the bad key.
 */
using System.Collections.Generic;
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
	public class TestCustomChartInputInformationGetter : MockTestClass
	{
		CustomChartInputInformationGetter _target;
		string _directoryName;
		INIFileFactory _factory;

		protected override void SetupImpl()
		{
			// FullName gives the resolved path, which later Path.Combine calls must reproduce
			// exactly for the mocked factory call to match.
			_directoryName = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			_factory = Mocks.CreateMock<INIFileFactory>();
			// The getter is built once per test, so ListOfTargets reflects whatever files a test
			// writes before reading it.
			_target = new CustomChartInputInformationGetter(_directoryName, _factory);
		}

		[TearDown]
		public void TearDown()
		{
			// TestListOfTargetsFolderDoesNotExist has already deleted the folder, and
			// Directory.Delete throws on a missing directory.
			if (Directory.Exists(_directoryName))
			{
				Directory.Delete(_directoryName, true);
			}
		}

		[Test]
		public void TestListOfTargetsNone()
		{
			// An empty folder yields an empty list, not null or an exception.
			Assert.AreEqual(0, _target.ListOfTargets.Count);
		}

		[Test]
		public void TestListOfTargetsFolderDoesNotExist()
		{
			// A missing folder is treated the same as an empty one.
			Directory.Delete(_directoryName, true);
			Assert.AreEqual(0, _target.ListOfTargets.Count);
		}

		[Test]
		public void TestListOfTargetsMany()
		{
			// Every file is listed whatever its extension, and only the last extension is
			// stripped: "D" stays "D" and "E.something.txt" becomes "E.something", giving five
			// names in this order.
			File.WriteAllBytes(Path.Combine(_directoryName, "A.txt"), new byte[0]);
			File.WriteAllBytes(Path.Combine(_directoryName, "B.txt"), new byte[0]);
			File.WriteAllBytes(Path.Combine(_directoryName, "C.txt"), new byte[0]);
			File.WriteAllBytes(Path.Combine(_directoryName, "D"), new byte[0]);
			File.WriteAllBytes(Path.Combine(_directoryName, "E.something.txt"), new byte[0]);
			List<string> listOfTargets = _target.ListOfTargets;
			Assert.AreEqual(5, listOfTargets.Count);
			Assert.AreEqual("A", listOfTargets[0]);
			Assert.AreEqual("B", listOfTargets[1]);
			Assert.AreEqual("C", listOfTargets[2]);
			Assert.AreEqual("D", listOfTargets[3]);
			Assert.AreEqual("E.something", listOfTargets[4]);
		}

		[Test]
		public void TestGetFullPathForName()
		{
			TestListOfTargetsMany();
			// The name maps back to the file in the target folder with ".txt" appended.
			Assert.AreEqual(Path.Combine(_directoryName, "A.txt"), _target.GetFullPathForName("A"));
		}

		/// <summary>
		/// Writes a single A.txt and loads the list, so "A" is registered before
		/// GetCustomTargetInputInformation is asked for it.
		/// </summary>
		string SetUpLoadListOfTargets()
		{
			File.WriteAllBytes(Path.Combine(_directoryName, "A.txt"), new byte[0]);
			return _target.ListOfTargets[0];
		}

		IINIFile SetUpIniFile(string targetName)
		{
			IFormattedINIFile iniFile = Mocks.CreateMock<IFormattedINIFile>();
			// The factory must be called with an empty first argument and the full ".txt" path.
			// The strict mock rejects any other arguments.
			Expect.Call(_factory.CreateINIFileWithSpecifiedDirectory("", Path.Combine(_directoryName, targetName + ".txt")))
				.Return(iniFile);
			return iniFile;
		}

		/// <summary>
		/// Runs the lookup under replay and catches the exception it is expected to raise, so the
		/// test rests on which recorded reads took place.
		/// </summary>
		void GetCustomTargetInputInformationFailure(string targetName)
		{
			ReplayAndVerify(
				() =>
				{
					try
					{
						_target.GetCustomTargetInputInformation(targetName);
						Assert.Fail("should have thrown");
					}
					catch
					{
					}
				});
		}

		[Test]
		public void TestGetCustomTargetInputInformationInvalidFileName()
		{
			// No file exists and the list was never loaded, so the name is unknown and no factory
			// call is recorded.
			GetCustomTargetInputInformationFailure("NotInRegister");
		}

		[Test]
		public void TestGetCustomTargetInputInformationErrorReadingFile()
		{
			string targetName = SetUpLoadListOfTargets();
			IINIFile iniFile = SetUpIniFile(targetName);
			// OutputSpectralData is the only key read with a default, "true"; every other key
			// passes null.
			Expect.Call(iniFile.GetString("CustomTarget", "NumberOfPatches", null)).Return("240");
			Expect.Call(iniFile.GetString("CustomTarget", "TargetWidth", null)).Return("150.0");
			Expect.Call(iniFile.GetString("CustomTarget", "TargetHeight", null)).Return("50.5");
			Expect.Call(iniFile.GetString("CustomTarget", "OutputSpectralData", "true")).Return("true");
			Expect.Call(iniFile.GetString("CustomTarget", "Illuminant", null)).Return("D65");
			Expect.Call(iniFile.GetString("CustomTarget", "Observer", null)).Return("10");
			Expect.Call(iniFile.GetString("CustomTarget", "DensityStatus", null)).Return("T");
			// The recording stops at this non-numeric density, so parsing is expected to fail here
			// before PaperDensity_C is read.
			Expect.Call(iniFile.GetString("CustomTarget", "PaperDensity_V", null)).Return("NotANumber");
			GetCustomTargetInputInformationFailure(targetName);
		}

		[Test]
		public void TestGetCustomTargetInputInformationInvalidIllumObs()
		{
			string targetName = SetUpLoadListOfTargets();
			IINIFile iniFile = SetUpIniFile(targetName);
			Expect.Call(iniFile.GetString("CustomTarget", "NumberOfPatches", null)).Return("240");
			Expect.Call(iniFile.GetString("CustomTarget", "TargetWidth", null)).Return("150.0");
			Expect.Call(iniFile.GetString("CustomTarget", "TargetHeight", null)).Return("50.5");
			Expect.Call(iniFile.GetString("CustomTarget", "OutputSpectralData", "true")).Return("true");
			// "E65" is no valid illuminant. Reads end after Observer, so the pair is expected to
			// be rejected before DensityStatus is read.
			Expect.Call(iniFile.GetString("CustomTarget", "Illuminant", null)).Return("E65");
			Expect.Call(iniFile.GetString("CustomTarget", "Observer", null)).Return("10");
			GetCustomTargetInputInformationFailure(targetName);
		}

		[Test]
		public void TestGetCustomTargetInputInformationDiffLocale()
		{
			CultureInfo originalCulture = CultureManager.Culture;
			// it-IT uses a comma as decimal separator. The shared test passes only if dotted
			// values such as "50.5" and ".1" still parse as 50.5 and 0.1.
			CultureManager.SetCurrentCulture(new CultureInfo("it-IT"));
			try
			{
				TestGetCustomTargetInputInformation();
			}
			finally
			{
				// Restored in finally so a failed assertion does not leave later tests running
				// under it-IT.
				CultureManager.SetCurrentCulture(originalCulture);
			}
		}

		[Test]
		public void TestGetCustomTargetInputInformation()
		{
			// Each patch entry becomes "<scanned order> 1.0 2.0 3.0 4.0", a scanned order number
			// followed by C, M, Y and K.
			string targetName = SetUpReadHeaderAndPatches("{0} 1.0 2.0 3.0 4.0", true);
			ReplayAndVerify(
				() =>
				{
					ICustomTargetInputInformation information = AssertReadHeader(targetName);
					// Key "5" was given 241 - 5 = 236, so this patch has scanned order 236 and
					// target number 5.
					CustomTargetPatch patch = information.CustomTargetPatches[5];
					Assert.IsTrue(patch.HasCMYK);
					Assert.AreEqual(1, patch.C);
					Assert.AreEqual(2, patch.M);
					Assert.AreEqual(3, patch.Y);
					Assert.AreEqual(4, patch.K);
					Assert.AreEqual(236, patch.ScannedOrderNumber);
					Assert.AreEqual(5, patch.TargetPatchNumber);
					Assert.IsTrue(information.HasCustomMapping);
					Assert.IsTrue(information.OutputSpectralData);
				});
		}

		/// <summary>
		/// Records header reads in the order the getter makes them. With returnPatchValues false,
		/// only patch "1" is recorded, returning null.
		/// </summary>
		string SetUpReadHeaderAndPatches(string patchSectionFormatString, bool returnPatchValues)
		{
			string targetName = SetUpLoadListOfTargets();
			IINIFile iniFile = SetUpIniFile(targetName);
			Expect.Call(iniFile.GetString("CustomTarget", "NumberOfPatches", null)).Return("240");
			Expect.Call(iniFile.GetString("CustomTarget", "TargetWidth", null)).Return("150.0");
			Expect.Call(iniFile.GetString("CustomTarget", "TargetHeight", null)).Return("50.5");
			Expect.Call(iniFile.GetString("CustomTarget", "OutputSpectralData", "true")).Return("true");
			Expect.Call(iniFile.GetString("CustomTarget", "Illuminant", null)).Return("D50");
			Expect.Call(iniFile.GetString("CustomTarget", "Observer", null)).Return("2");
			Expect.Call(iniFile.GetString("CustomTarget", "DensityStatus", null)).Return("T");
			Expect.Call(iniFile.GetString("CustomTarget", "PaperDensity_V", null)).Return(".1");
			Expect.Call(iniFile.GetString("CustomTarget", "PaperDensity_C", null)).Return(".2");
			Expect.Call(iniFile.GetString("CustomTarget", "PaperDensity_M", null)).Return(".3");
			Expect.Call(iniFile.GetString("CustomTarget", "PaperDensity_Y", null)).Return(".4");
			Expect.Call(iniFile.GetString("CustomTarget", "PatchHeight", null)).Return("3.0");
			Expect.Call(iniFile.GetString("CustomTarget", "PatchWidth", null)).Return("3.17");
			if (returnPatchValues)
			{
				// Reverses the order: key "1" maps to scanned patch 240 and key "240" to patch 1.
				for (int x = 1; x <= 240; x++)
				{
					Expect.Call(iniFile.GetString("Patches", x.ToString(), null)).Return(string.Format(patchSectionFormatString, 241 - x));
				}
			}
			else
			{
				// A null first entry means no mapping section, and the getter is expected to read
				// no further patch keys.
				Expect.Call(iniFile.GetString("Patches", "1", null)).Return(null);
			}
			return targetName;
		}

		ICustomTargetInputInformation AssertReadHeader(string targetName)
		{
			ICustomTargetInputInformation ret = _target.GetCustomTargetInputInformation(targetName);
			Assert.AreEqual(targetName, ret.TargetName);
			// ".1" has no leading zero but must still parse to 0.1.
			Assert.AreEqual(.1, ret.ProfileParams.DensityVisualPaper);
			Assert.AreEqual(.2, ret.ProfileParams.DensityCyanPaper);
			Assert.AreEqual(.3, ret.ProfileParams.DensityMagentaPaper);
			Assert.AreEqual(.4, ret.ProfileParams.DensityYellowPaper);
			// Illuminant "D50" and observer "2" combine into one value.
			Assert.AreEqual(EIllumObs.D50_2Deg, ret.ProfileParams.IllumObs);
			Assert.AreEqual(EDensityStatus.T, ret.ProfileParams.DensityStatus);
			Assert.AreEqual(3, ret.ProfileParams.PatchHeight);
			// Compared as the float 3.17f, since 3.17 has no exact binary form.
			Assert.AreEqual(3.17f, ret.ProfileParams.PatchWidth);
			Assert.AreEqual(240, ret.NumberOfPatches);
			Assert.AreEqual(150, ret.TargetWidth);
			Assert.AreEqual(50.5d, ret.TargetHeight);
			return ret;
		}

		[Test]
		public void TestGetCustomTargetInputInformationNoCmykInPatches()
		{
			string targetName = SetUpReadHeaderAndPatches("{0}", true);

			ReplayAndVerify(
				() =>
				{
					ICustomTargetInputInformation information = AssertReadHeader(targetName);
					// Key "231" holds "10" with no CMYK values, so HasCMYK is false and the
					// scanned order is 241 - 231 = 10.
					CustomTargetPatch patch = information.CustomTargetPatches[231];
					Assert.IsFalse(patch.HasCMYK);
					Assert.AreEqual(10, patch.ScannedOrderNumber);
					Assert.AreEqual(231, patch.TargetPatchNumber);
				});
		}

		[Test]
		public void Test_GetCustomTargetInputInformation_NoPatches()
		{
			string targetName = SetUpReadHeaderAndPatches(null, false);
			ReplayAndVerify(
				() =>
				{
					ICustomTargetInputInformation information = AssertReadHeader(targetName);
					// With no patch section, each patch maps to itself, so patch 10 has scanned
					// order 10 and no custom mapping is reported.
					CustomTargetPatch patch = information.CustomTargetPatches[10];
					Assert.IsFalse(patch.HasCMYK);
					Assert.AreEqual(10, patch.ScannedOrderNumber);
					Assert.AreEqual(10, patch.TargetPatchNumber);
					Assert.IsFalse(information.HasCustomMapping);
				});
		}

		// ReSharper restore InconsistentNaming
	}
}
