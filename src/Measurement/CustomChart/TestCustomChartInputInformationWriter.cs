/*
 * Tests that the custom chart writer turns a chart's input information into an INI-style text
 * file. SetupWriteExpectations records the shared path: find the custom targets directory, create
 * it only when missing, add ".txt" to the chart name, clear the new INI file and fill the
 * CustomTarget section. Each test then adds its Patches expectations and runs Write once under
 * ReplayAndVerify. The mocks are strict, so any collaborator call that was not recorded fails the
 * test.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using AlraLio.Utility.FileIO;
using AlraLio.Utility.IniFile;
using AlraLio.Utility.Rhino;

namespace ATSII.Measurement.CustomChart
{
    [TestFixture]
    public class TestCustomChartInputInformationWriter : MockTestClass
    {
        private CustomChartInputInformationWriter _target;

        private INIFileFactory _iniFileFactory;
        private IIllumObsFormatter _illObsFormatter;
        private IDensityStatusFormatter _densityStatusFormatter;
        private IFileUtility _fileUtility;
        /// <summary>
        /// The writer is not given this object; it must obtain it through the factory's
        /// GetFileLocationHelper.
        /// </summary>
        private FileLocationHelper _fileLocationHelperMock;


        protected override void SetupImpl()
        {
            _densityStatusFormatter = Mocks.CreateMock<IDensityStatusFormatter>();
            _illObsFormatter = Mocks.CreateMock<IIllumObsFormatter>();
            _iniFileFactory = Mocks.CreateMock<INIFileFactory>();
            _fileUtility = Mocks.CreateMock<IFileUtility>();
            _fileLocationHelperMock = Mocks.CreateMock<FileLocationHelper>();

            _target = new CustomChartInputInformationWriter(_iniFileFactory, _illObsFormatter, _densityStatusFormatter, _fileUtility);
        }

        /// <summary>
        /// Records every expectation up to the end of the CustomTarget section and returns the
        /// mocked INI file so the caller can add Patches values; directoryExists decides whether
        /// CreateDirectory is expected.
        /// </summary>
        private INIFile SetupWriteExpectations(bool directoryExists, out ICustomTargetInputInformation info)
        {
            info = Mocks.CreateMock<ICustomTargetInputInformation>();
            var directoryPath = Application.StartupPath + @"\CustomTargets";

            Expect.Call(_iniFileFactory.GetFileLocationHelper()).Return(_fileLocationHelperMock);
            Expect.Call(_fileLocationHelperMock.GetCustomTargetsInputDirectory()).Return(directoryPath);
            Expect.Call(_fileUtility.DirectoryExists(directoryPath)).Return(directoryExists);
            if (!directoryExists)
            {
                // A void call on a mock in record mode is an expectation, so CreateDirectory is
                // required exactly when the directory is missing.
                _fileUtility.CreateDirectory(directoryPath);
            }
            Expect.Call(_fileUtility.CombinePath(directoryPath, "chartName.txt")).Return("fullPath");
            var mockPath = Mocks.CreateMock<INIFile>();
            Expect.Call(_iniFileFactory.CreateINIFileWithSpecifiedDirectory("", "fullPath")).Return(mockPath);
            mockPath.Clear();
            
            // Formatting differs by field: the four paper densities and the patch sizes get two
            // decimals (1.1 becomes "1.10", 5.5f becomes "5.50"), while target width and height
            // keep their shortest form (7.7 stays "7.7"); the calibration space value has no
            // expected output.
            var profileParams = new TProfileParameters(1.1, 2.2, 3.3, 4.4, EIllumObs.eD65_2, EDensityStatus.eStatusT, 5.5f, 6.6f, ECalSpaceType.eSpectral);
            Expect.Call(info.ProfileParams).Return(profileParams);
            mockPath.SetValue("CustomTarget", "PaperDensity_V", "1.10");
            mockPath.SetValue("CustomTarget", "PaperDensity_C", "2.20");
            mockPath.SetValue("CustomTarget", "PaperDensity_M", "3.30");
            mockPath.SetValue("CustomTarget", "PaperDensity_Y", "4.40");
            // Each group of values ends with an empty line, five insertions in all for the
            // section.
            mockPath.InsertEmptyLineInSection("CustomTarget");

            Expect.Call(_illObsFormatter.Illuminant(EIllumObs.eD65_2)).Return("illuminant");
            mockPath.SetValue("CustomTarget", "Illuminant", "illuminant");
            Expect.Call(_illObsFormatter.Observer(EIllumObs.eD65_2)).Return("observer");
            mockPath.SetValue("CustomTarget", "Observer", "observer");
            mockPath.InsertEmptyLineInSection("CustomTarget");

            Expect.Call(_densityStatusFormatter.Status(EDensityStatus.eStatusT)).Return("densityStatus");
            mockPath.SetValue("CustomTarget", "DensityStatus", "densityStatus");
            mockPath.InsertEmptyLineInSection("CustomTarget");

            mockPath.SetValue("CustomTarget", "PatchHeight", "5.50");
            mockPath.SetValue("CustomTarget", "PatchWidth", "6.60");
            mockPath.InsertEmptyLineInSection("CustomTarget");

            Expect.Call(info.NumberOfPatches).Return(300);
            mockPath.SetValue("CustomTarget", "NumberOfPatches", "300");
            Expect.Call(info.TargetWidth).Return(7.7);
            mockPath.SetValue("CustomTarget", "TargetWidth", "7.7");
            Expect.Call(info.TargetHeight).Return(8.8);
            mockPath.SetValue("CustomTarget", "TargetHeight", "8.8");
            Expect.Call(info.OutputSpectralData).Return(true);
            // The boolean is written with Boolean.ToString casing, "True".
            mockPath.SetValue("CustomTarget", "OutputSpectralData", "True");
            mockPath.InsertEmptyLineInSection("CustomTarget");

            return mockPath;
        }

        [Test]
        public void TestWriteHasCustomMapping()
        {
            ICustomTargetInputInformation info;
            var mapReader = SetupWriteExpectations(true, out info);

            // Patch entries are numbered from 1 in enumeration order, not by the dictionary keys 5
            // and 11. Each line holds the patch's second constructor value and then its four
            // doubles, tab-separated. The first value (8 or 19) is not written.
            Expect.Call(info.HasCustomMapping).Return(true);
            var varriableTargetPatchItems = new Dictionary<int, CustomTargetPatch>();
            varriableTargetPatchItems[5] = new CustomTargetPatch(8, 13, 1.1, 2.2, 3.3, 4.4);
            varriableTargetPatchItems[11] = new CustomTargetPatch(19, 91, 5.5, 6.6, 7.7, 8.8);
            Expect.Call(info.CustomTargetPatches).Return(varriableTargetPatchItems);
            mapReader.SetValue("Patches", "1", "13\t1.1\t2.2\t3.3\t4.4");
            mapReader.SetValue("Patches", "2", "91\t5.5\t6.6\t7.7\t8.8");

            ReplayAndVerify(delegate
                                {
                                    _target.Write(info, "chartName");
                                });
        }

        /// <summary>
        /// With no custom mapping, no Patches values are expected at all.
        /// </summary>
        [Test]
        public void TestWriteNoCustomMappingDirExists()
        {
            ICustomTargetInputInformation info;
            SetupWriteExpectations(true, out info);

            Expect.Call(info.HasCustomMapping).Return(false);

            ReplayAndVerify(delegate
                                {
                                    _target.Write(info, "chartName");
                                });
        }

        /// <summary>
        /// Differs from the previous test only in that the directory is absent, so CreateDirectory
        /// must be called.
        /// </summary>
        [Test]
        public void TestWriteNoCustomMappingDirDoesNotExist()
        {
            ICustomTargetInputInformation info;
            SetupWriteExpectations(false, out info);

            Expect.Call(info.HasCustomMapping).Return(false);

            ReplayAndVerify(delegate
                                {
                                    _target.Write(info, "chartName");
                                });
        }
        [Test]
        public void TestWriteCultureWithCommas()
        {
            // Italian culture uses a comma as its decimal separator. Rerunning the mapped write
            // under it checks that "1.10" and the patch values still use points, so the writer's
            // output must not depend on the current culture.
            var culture = AlraLio.Localization.CultureManager.Culture;

            AlraLio.Localization.CultureManager.SetCurrentCulture(System.Globalization.CultureInfo.CreateSpecificCulture("it-IT"));
            try
            {
                TestWriteHasCustomMapping();
            }
            finally
            {
                // Restored in finally so that a failed expectation does not leave the Italian
                // culture set for later tests.
                AlraLio.Localization.CultureManager.SetCurrentCulture(culture);
            }
        }
    }
}
