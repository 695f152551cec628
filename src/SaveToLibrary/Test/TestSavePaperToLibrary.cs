/*
 * NUnit tests for SavePaperToLibraryImpl using Rhino Mocks strict mocks. Each test first records
 * the calls it expects. PrepareToPlay then records the constructor's calls to the job and factory,
 * switches all mocks to replay and builds the object under test. The test runs SavePaperToLibrary,
 * and Teardown verifies that every recorded call happened. One test follows the full save; the
 * others stop at a cancelled library chooser or name dialog, where any further mock call fails the
 * test.
 */
using System.Windows.Forms;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.Application;
using System.Collections.Generic;
using ATSII.UI;
using ATSII.Libraries;
using ATSIICore.Targets;
using ATSIICore.Jobs;
using ATSIICore;
using System.Windows;
using AlraLio.ColorEnumerations;
using LibraryUI;

namespace ATSII.SaveToLibrary.Test
{
    [TestFixture]
    public class TestSavePaperToLibrary
    {
        private MockRepository mocks;
        private SavePaperToLibraryImpl target;
        
        private ILibrariesModel libraries;
        private IJobTargetGetter getter;
        private IListChooserShower libraryChooser;

        private UIFactory _uiFactoryMock;
        private SaveTargetToLibraryGoodItemNameModel _goodItemNameModelMock;
        private IGoodItemNameInformationShower _goodItemNameInfoShowerMock;
        private INameUserControl _nameUserControlMock;
        
        private ITargetDataSource dataSource;

        [SetUp]
        public void Setup()
        {
            mocks = new MockRepository();
            libraryChooser = mocks.CreateMock<IListChooserShower>();
            getter = mocks.CreateMock<IJobTargetGetter>();
            libraries = mocks.CreateMock<ILibrariesModel>();

            _uiFactoryMock = mocks.CreateMock<UIFactory>();
            _goodItemNameModelMock = mocks.CreateMock<SaveTargetToLibraryGoodItemNameModel>();
            _goodItemNameInfoShowerMock = mocks.CreateMock<IGoodItemNameInformationShower>();
            _nameUserControlMock = mocks.CreateMock<INameUserControl>();

            dataSource = mocks.CreateMock<ITargetDataSource>();
        }

        [TearDown]
        public void Teardown()
        {
            // VerifyAll fails the test if an expected call was never made; it runs after every
            // test, including the cancel cases.
            mocks.VerifyAll();
        }

        /// <summary>
        /// Must be called after a test has recorded its own expectations, since ReplayAll ends
        /// recording for all mocks.
        /// </summary>
        private void PrepareToPlay()
        {
	        var targetDataSourceFactory = mocks.CreateMock<TargetDataSourceFactory>();
	        var job = mocks.CreateMock<Job>();
	        Expect.Call(job.GetDefaultDeltaECalculation()).Return(EDeltaECalculation.DeltaE2000);
	        Expect.Call(job.GetIllumOBS()).Return(EIllumObs.D65_2);
	        Expect.Call(job.GetDensityStatus()).Return(EDensityStatus.Status_E);
	        var jobSideValidPrintContrastMock = mocks.CreateMock<JobSideValidPrintContrast>();
	        Expect.Call(job.GetValidPrintContrast()).Return(jobSideValidPrintContrastMock);
	        // The expected application type is Undefined because SetApplicationMode below sets it
	        // before the constructor reads ApplicationOptions.ApplicationType.
	        Expect.Call(targetDataSourceFactory.CreateTemplateTargetDataSource(EDeltaECalculation.DeltaE2000, EIllumObs.D65_2, EDensityStatus.Status_E,
		        jobSideValidPrintContrastMock, EApplicationType.Undefined)).Return(dataSource);

	        mocks.ReplayAll();
	        lock (new object())
	        {
				// Must run before construction, because the constructor passes the current
				// application type to the factory.
				ATSIICore.ApplicationOptions.SetApplicationMode(ATSIICore.EApplicationMode.eLab, false, AlraLio.Utility.Application.EApplicationType.Undefined, false, true);
		        target = new SavePaperToLibraryImpl(libraryChooser, getter, libraries, targetDataSourceFactory, job, _uiFactoryMock, _goodItemNameModelMock, _goodItemNameInfoShowerMock);
	        }
        }

        [Test]
        public void test_SavePaperToLibrary()
        {
            IWin32Window parent = mocks.CreateMock<IWin32Window>();
            TargetColor paper = mocks.CreateMock<TargetColor>();
            TargetPaper paperTarget = mocks.CreateMock<TargetPaper>();
            List<ColorData> colorDataList = mocks.CreateMock<System.Collections.Generic.List<ATSIICore.ColorData>>();
            
            Expect.Call(libraryChooser.Show(parent, "initial library")).Return("library name");
            // Calling a void member on a mock while recording registers it as an expected call;
            // here the name model must receive the chosen library.
            _goodItemNameModelMock.SetLibraryName("library name");
            Expect.Call(paper.ColorName).Return("initial name(1.1)");
            // The expected prompt text equals the resource key, and the suggested name is the
            // color name with its "(1.1)" part removed.
            Expect.Call(_uiFactoryMock.CreateNameUserControl("Enter New Paper Name", "initial name", true, "Finish")).Return(_nameUserControlMock);
            Expect.Call(_goodItemNameInfoShowerMock.Show(_nameUserControlMock)).Return(true);
            Expect.Call(_nameUserControlMock.ItemName).Return("color name");
            Expect.Call(paper.ColorDataList).Return(colorDataList);
            // isTop is false in the call, so the getter must receive false unchanged, together
            // with the typed name and the library.
            Expect.Call(getter.GetTargetPaper(false, colorDataList, "color name", "library name")).Return(paperTarget);
            dataSource.StoreTarget(paperTarget);
            // Assigning the property while recording expects the library selection to be set once
            // the target is stored.
            libraries.Selection = "library name";

            PrepareToPlay();
            target.SavePaperToLibrary(parent, "initial library", paper, false);
        }

        [Test]
        public void test_SavePaperToLibrary_userCancelsColorName()
        {
            IWin32Window parent = mocks.CreateMock<IWin32Window>();
            TargetColor paper = mocks.CreateMock<TargetColor>();
            
            Expect.Call(libraryChooser.Show(parent, "initial library")).Return("library name");
            _goodItemNameModelMock.SetLibraryName("library name");
            Expect.Call(paper.ColorName).Return("initial name(1.1)");
            Expect.Call(_uiFactoryMock.CreateNameUserControl("Enter New Paper Name", "initial name", true, "Finish")).Return(_nameUserControlMock);
            // The dialog returns false, so no target is built, stored or selected.
            Expect.Call(_goodItemNameInfoShowerMock.Show(_nameUserControlMock)).Return(false);
            // nothing happens after the name control
            
            PrepareToPlay();
            target.SavePaperToLibrary(parent, "initial library", paper, false);
        }

        [Test]
        public void test_SavePaperToLibrary_userCancelsLibraryName()
        {
            IWin32Window parent = mocks.CreateMock<IWin32Window>();
            TargetColor paper = mocks.CreateMock<TargetColor>();


            // A null library name means cancel. No name model, control or storage call is
            // recorded, so any such call would fail the test.
            Expect.Call(libraryChooser.Show(parent, "initial library")).Return(null);
            // nothing happens after the library chooser

            PrepareToPlay();
            target.SavePaperToLibrary(parent, "initial library", paper, false);
        }
    }
}
