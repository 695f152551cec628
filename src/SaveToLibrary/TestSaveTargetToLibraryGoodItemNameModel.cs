/*
 * Tests the name checks of SaveTargetToLibraryGoodItemNameModel against a mocked target data
 * source. SetupImpl records the constructor's calls to the job and factory, then hands
 * construction to StoreConstructor as a delegate. Each test records any library lookup it needs
 * and runs its checks inside ReplayAndVerify. Together the tests fix the rules: a lookup ignores
 * surrounding spaces and case when matching names listed for the library. A name is invalid when
 * it is null, empty, already in the library, or like "Some Color (1.2)".
 */
using System;
using System.Collections;
using NUnit.Framework;
using Rhino.Mocks;
using ATSII.UI;
using ATSIICore.Jobs;
using ATSIICore.Targets;
using AlraLio.Utility;
using AlraLio.Localization;
using AlraLio.Utility.Rhino;

namespace ATSII.SaveToLibrary 
{
    [TestFixture]
    public class TestSaveTargetToLibraryGoodItemNameModel : MockTestClass
    {
        private object _lockObject = new object();

        private const string LIBRARY_NAME = "Library Name";
        private ITargetDataSource _targetDataSourceMock;
        private SaveTargetToLibraryGoodItemNameModel _goodItemNameModel;

        protected override void SetupImpl()
        {
            Job jobMock = Mocks.CreateMock<Job>();
            TargetDataSourceFactory targetDataSourceFactoryMock = Mocks.CreateMock<TargetDataSourceFactory>();
            Expect.Call(jobMock.GetDefaultDeltaECalculation()).Return(ATSIICore.EDeltaECalculation.DeltaECMC);
            Expect.Call(jobMock.GetIllumOBS()).Return(AlraLio.ColorEnumerations.EIllumObs.D50_2);
            Expect.Call(jobMock.GetDensityStatus()).Return(AlraLio.ColorEnumerations.EDensityStatus.Status_A);
            JobSideValidPrintContrast jobSideValidPrintContrastMock = Mocks.CreateMock<JobSideValidPrintContrast>();
            Expect.Call(jobMock.GetValidPrintContrast()).Return(jobSideValidPrintContrastMock);
            _targetDataSourceMock = Mocks.CreateMock<ITargetDataSource>();
            Expect.Call(targetDataSourceFactoryMock.CreateTemplateTargetDataSource(ATSIICore.EDeltaECalculation.DeltaECMC,
                AlraLio.ColorEnumerations.EIllumObs.D50_2, AlraLio.ColorEnumerations.EDensityStatus.Status_A,
                jobSideValidPrintContrastMock, AlraLio.Utility.Application.EApplicationType.Undefined)).Return(_targetDataSourceMock);
            // Construction is deferred in a delegate. The application mode is set inside it first,
            // because the constructor passes the current application type, expected here as
            // Undefined, to the factory.
            StoreConstructor(delegate()
            {
                lock (_lockObject)
                {
                    ATSIICore.ApplicationOptions.SetApplicationMode(ATSIICore.EApplicationMode.eLab, false, AlraLio.Utility.Application.EApplicationType.Undefined, false, true);
                    _goodItemNameModel = new SaveTargetToLibraryGoodItemNameModel(jobMock, targetDataSourceFactoryMock, "Target");
                }
            });
        }

        [Test]
        public void Test_IsInvalidItemName()
        {
            SetUpSetLibraryName();
            ReplayAndVerify(delegate()
            {
                // SetLibraryName is where the single recorded ListTargetNames call for
                // LIBRARY_NAME is expected; the checks after it rely on that list.
                _goodItemNameModel.SetLibraryName(LIBRARY_NAME);
                Assert.IsTrue(_goodItemNameModel.IsInvalidItemName(null));
                Assert.IsTrue(_goodItemNameModel.IsInvalidItemName(String.Empty));
                // "Target 1" is already in the library list, so it is rejected; "Target 3" is not,
                // so it passes.
                Assert.IsTrue(_goodItemNameModel.IsInvalidItemName("Target 1"));
                Assert.IsFalse(_goodItemNameModel.IsInvalidItemName("Target 3"));
                Assert.IsTrue(_goodItemNameModel.IsInvalidItemName("Some Color (1.2)"));
            });
        }

        [Test]
        public void Test_IsItemInLibrary()
        {
            SetUpSetLibraryName();
            ReplayAndVerify(delegate()
            {
                _goodItemNameModel.SetLibraryName(LIBRARY_NAME);
                Assert.IsTrue(_goodItemNameModel.IsItemInLibrary("Target 1"));
                // Leading and trailing spaces are ignored when matching.
                Assert.IsTrue(_goodItemNameModel.IsItemInLibrary("Target 1 "));
                Assert.IsTrue(_goodItemNameModel.IsItemInLibrary(" Target 1"));
                Assert.IsTrue(_goodItemNameModel.IsItemInLibrary(" Target 1 "));
                Assert.IsTrue(_goodItemNameModel.IsItemInLibrary("    Target 1   "));
                Assert.IsTrue(_goodItemNameModel.IsItemInLibrary("TARGET 1"));
                // Case is ignored in both directions: "Target 2" matches the stored "TARGET 2".
                Assert.IsTrue(_goodItemNameModel.IsItemInLibrary("Target 2"));
                Assert.IsTrue(_goodItemNameModel.IsItemInLibrary("TARGET 2"));
                Assert.IsFalse(_goodItemNameModel.IsItemInLibrary("Target 3"));
            });
        }

        private void SetUpSetLibraryName()
        {
            // The mixed case in the stored names lets the tests check case-insensitive matching.
            ArrayList targetNames = new ArrayList();
            targetNames.Add("Target 1");
            targetNames.Add("TARGET 2");
			Expect.Call(_targetDataSourceMock.ListTargetNames(LIBRARY_NAME)).Return(targetNames);
        }

        [Test]
        public void Test_GetItemTypeName()
        {
            ReplayAndVerify(delegate()
            {
                // The expected type name is the third constructor argument passed in SetupImpl.
                Assert.AreEqual("Target", _goodItemNameModel.GetItemTypeName());
            });
        }
    }
}
