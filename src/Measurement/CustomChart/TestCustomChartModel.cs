/*
 * Tests the custom chart model's workflows against strict mocks: editing the selected chart,
 * creating a default chart, saving with or without a rename, deleting the selected chart after
 * confirmation, and measuring with success or failure reporting. Edit and create both open the
 * editor with the model itself as the save target and then refill the target list from the getter.
 * What Save does depends on which of the two ran last. Only a successful measurement is expected
 * to raise EndSelection.
 */
using System;
using System.Collections.Generic;
using ATSIICore;
using ATSII.Measurement.CustomChart.Edit;
using GenericGUI;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.ColorEnumerations;
using AlraLio.Localization;
using AlraLio.Utility;
using AlraLio.Utility.FileIO;
using AlraLio.Utility.Mvp;
using AlraLio.Utility.Rhino;

namespace ATSII.Measurement.CustomChart
{
    [TestFixture]
    public class TestCustomChartModel : MockTestClass
    {
        private CustomChartModel _target;

        private ICustomTargetInputInformationGetter _getterMock;
        private ShowerWaitDialog _showerMock;
        private ICustomChartOperationsAvailabilityModel _availabilityMock;
        private ICustomChartEditorShower _editorShowerMock;
        private IListManagerModel<string> _listManagerMock;
        private ICustomChartInputInformationWriter _writerMock;
        private IResourceBundle _resourcesMock;
        private IFileUtility _fileUtilityMock;
        private ICustomChartFactory _chartFactoryMock;
        private ICustomTargetInputInformation _chartData;
        private ILongTaskFactory _longTaskFactory;
        private ICustomChartData _dataMock;
        private EventCatcher _endSelectionCatcher;
        private ICustomTargetInputInformation _newData;
        private IDefaultSystemCalSpaceType _defaultSystemCalSpaceType;

        /// <summary>
        /// The model receives the mocks in its constructor order; _chartData is what the getter or
        /// factory returns, and _newData is what tests pass to Save.
        /// </summary>
        protected override void SetupImpl()
        {
            _dataMock = Mocks.CreateMock<ICustomChartData>();
            _getterMock = Mocks.CreateMock<ICustomTargetInputInformationGetter>();
            _writerMock = Mocks.CreateMock<ICustomChartInputInformationWriter>();
            _listManagerMock = Mocks.CreateMock<IListManagerModel<string>>();
            _availabilityMock = Mocks.CreateMock<ICustomChartOperationsAvailabilityModel>();
            _chartFactoryMock = Mocks.CreateMock<ICustomChartFactory>();
            _longTaskFactory = Mocks.CreateMock<ILongTaskFactory>();
            _fileUtilityMock = Mocks.CreateMock<IFileUtility>();
            _resourcesMock = Mocks.CreateMock<IResourceBundle>();
            _editorShowerMock = Mocks.CreateMock<ICustomChartEditorShower>();
            _showerMock = Mocks.CreateMock<ShowerWaitDialog>();
            _defaultSystemCalSpaceType = Mocks.CreateMock<IDefaultSystemCalSpaceType>();
            _chartData = Mocks.CreateMock<ICustomTargetInputInformation>();
            _newData = Mocks.CreateMock<ICustomTargetInputInformation>();
            _target = new CustomChartModel(_dataMock, _getterMock, _writerMock, _listManagerMock, _availabilityMock,
                _chartFactoryMock, _longTaskFactory, _fileUtilityMock, _resourcesMock, _editorShowerMock, _showerMock,
                _defaultSystemCalSpaceType);
            _endSelectionCatcher = new EventCatcher(_target, "EndSelection");
        }

        [TearDown]
        public void TearDown()
        {
            // EndSelection is what makes the presenter hide the chart view, so every workflow
            // other than a successful measurement is held to no raise.
            TestHelper.AssertEventCount(_endSelectionCatcher, 0);
        }

        /// <summary>
        /// Shared edit-session expectations: the selection "oldName" is loaded, the editor is shown
        /// with the model as its save target, and the list manager is refilled from the getter.
        /// Later Save calls in the same test compare the saved name with "oldName".
        /// </summary>
        private void ExpectStartEditSession()
        {
            Expect.Call(_listManagerMock.Selection).Return("oldName");
            Expect.Call(_getterMock.GetCustomTargetInputInformation("oldName")).Return(_chartData);
            _editorShowerMock.Show(_chartData, _target);
            var list = new List<string>();
            Expect.Call(_getterMock.ListOfTargets).Return(list);
            _listManagerMock.List = list;
        }

        [Test]
        public void TestIsChartMeasurmentEnabled()
        {
            // The model reports the availability model's MeasurementAvailable as its own value.
            Expect.Call(_availabilityMock.MeasurementAvailable).Return(true);

            ReplayAndVerify(delegate
                                {
                                    Assert.IsTrue(_target.IsChartMeasurementEnabled);
                                });
        }

        [Test]
        public void TestStartEditSession()
        {
            ExpectStartEditSession();
            ReplayAndVerify(delegate
                                {
                                    _target.StartEditSession();
                                });
        }

        [Test]
        public void TestStartMeasurement()
        {
            // Successful path: the selected chart is loaded, measurement is disabled, and the
            // loaded information goes to the wait dialog. The success text is then formatted with
            // the output file name, so "message {0}" gives "message outputFilename".
            Expect.Call(_resourcesMock.GetTranslatedString("Custom Chart Measurement")).Return("chartTitle");
            Expect.Call(_listManagerMock.Selection).Return("chartName");
            _availabilityMock.DisableMeasurement();
            Expect.Call(_getterMock.GetCustomTargetInputInformation("chartName")).Return(_chartData);
            var task = Mocks.CreateMock<ILongTask>();
            // The long task is built from the model's own chart data object, not from the loaded
            // input information.
            Expect.Call(_longTaskFactory.CreateGenericLongTask(_dataMock)).Return(task);
            Expect.Call(_resourcesMock.GetTranslatedString("Measuring Custom Chart")).Return("title");
            _showerMock.ShowWaitDialog(task, _chartData, "title");
            Expect.Call(_resourcesMock.GetTranslatedString("Custom chart was successfully measured. The generated output file is {0}.")).Return("message {0}");
            Expect.Call(_dataMock.OutputFilename).Return("outputFilename");
            // The popup reuses the "Custom Chart Measurement" title translated at the start.
            _showerMock.PopupMessageBoxWithTitle("message outputFilename", "chartTitle");

            ReplayAndVerify(delegate
                                {
                                    _target.StartMeasurement();
                                    // Raised once, and only on success.
                                    TestHelper.AssertEventCount(_endSelectionCatcher, 1);
                                });
        }
        [Test]
        public void TestStartMeasurementCustomChartScanExpectionThrown()
        {
            Expect.Call(_resourcesMock.GetTranslatedString("Custom Chart Measurement")).Return("chartTitle");
            Expect.Call(_listManagerMock.Selection).Return("chartName");
            _availabilityMock.DisableMeasurement();
            // The scan exception is injected at DisableMeasurement, so nothing after that step
            // (loading the chart, building the task) may be called. The handler re-enables
            // measurement and reports the failure with the selected name under an empty title.
            LastCall.Throw(new CustomChartScanException(1));
            _availabilityMock.EnableMeasurement();
            Expect.Call(_resourcesMock.GetTranslatedString("Failed to scan custom chart {0}.")).Return("Failed to scan custom chart {0}.");
            // The translated text is echoed back unchanged, so the expected message is the plain
            // format result with "chartName".
            _showerMock.PopupErrorMessageBox("Failed to scan custom chart chartName.", string.Empty);

            ReplayAndVerify(delegate
                                {
                                    _target.StartMeasurement();
                                    TestHelper.AssertEventCount(_endSelectionCatcher, 0);
                                });
        }
        [Test]
        public void TestStartMeasurementSomeOtherExpectionThrown()
        {
            Expect.Call(_resourcesMock.GetTranslatedString("Custom Chart Measurement")).Return("chartTitle");
            Expect.Call(_listManagerMock.Selection).Return("chartName");
            _availabilityMock.DisableMeasurement();
            // Any other exception is passed whole to PopupErrorMessageBox instead of a translated
            // text, and measurement is still re-enabled.
            var ex = new Exception();
            LastCall.Throw(ex);
            _showerMock.PopupErrorMessageBox(ex);
            _availabilityMock.EnableMeasurement();

            ReplayAndVerify(delegate
                                {
                                    _target.StartMeasurement();
                                    TestHelper.AssertEventCount(_endSelectionCatcher, 0);
                                });
        }

        [Test]
        public void TestDeleteChart()
        {
            // The confirmation text is formatted with the selection: "message {0}" gives "message
            // selection".
            Expect.Call(_resourcesMock.GetTranslatedString("Are you sure you want to permanently delete the [{0}] chart file?")).Return("message {0}");
            Expect.Call(_resourcesMock.GetTranslatedString("Delete Chart File?")).Return("title");
            Expect.Call(_listManagerMock.Selection).Return("selection");
            Expect.Call(_showerMock.PopupYesNoMessageBox("message selection", "title")).Return(true);
            Expect.Call(_getterMock.GetFullPathForName("selection")).Return("fullPath");
            _fileUtilityMock.DeleteFile("fullPath");
            var list = new List<string>();
            Expect.Call(_getterMock.ListOfTargets).Return(list);
            _listManagerMock.List = list;

            ReplayAndVerify(delegate
                                {
                                    _target.DeleteChart();
                                });
        }

        [Test]
        public void TestDeleteChartCancelled()
        {
            Expect.Call(_resourcesMock.GetTranslatedString("Are you sure you want to permanently delete the [{0}] chart file?")).Return("message {0}");
            Expect.Call(_resourcesMock.GetTranslatedString("Delete Chart File?")).Return("title");
            Expect.Call(_listManagerMock.Selection).Return("selection");
            // Answering no ends the call: no path lookup, deletion or list refresh is expected.
            Expect.Call(_showerMock.PopupYesNoMessageBox("message selection", "title")).Return(false);

            ReplayAndVerify(delegate
                                {
                                    _target.DeleteChart();
                                });
        }

        [Test]
        public void TestDeleteChartDeleteAtemptFailed()
        {
            Expect.Call(_resourcesMock.GetTranslatedString("Are you sure you want to permanently delete the [{0}] chart file?")).Return("message {0}");
            Expect.Call(_resourcesMock.GetTranslatedString("Delete Chart File?")).Return("title");
            Expect.Call(_listManagerMock.Selection).Return("selection");
            Expect.Call(_showerMock.PopupYesNoMessageBox("message selection", "title")).Return(true);
            // A failure while resolving the path is reported through PopupMessageBox with the
            // translated text, and the target list is still refreshed.
            Expect.Call(_getterMock.GetFullPathForName("selection")).Throw(new Exception());
            Expect.Call(_resourcesMock.GetTranslatedString("Unable to delete the chart file [{0}]. It may be in use by another process")).Return("error message");
            _showerMock.PopupMessageBox("error message");
            var list = new List<string>();
            Expect.Call(_getterMock.ListOfTargets).Return(list);
            _listManagerMock.List = list;

            ReplayAndVerify(delegate
                                {
                                    _target.DeleteChart();
                                });
        }

        [Test]
        public void TestCreateNewChart()
        {
            SetUpCreateNewChart();

            ReplayAndVerify(delegate
                                {
                                    _target.CreateNewChart();
                                });
        }

        private void SetUpCreateNewChart()
        {
            // The new chart uses the system's default calibration space type, here eLab, and opens
            // in the same editor as an existing chart.
            Expect.Call(_defaultSystemCalSpaceType.GetDefaultSystemCalSpaceType()).Return(ECalSpaceType.eLab);
            Expect.Call(_chartFactoryMock.CreateDefaultChart(ECalSpaceType.eLab)).Return(_chartData);
            _editorShowerMock.Show(_chartData, _target);
            var list = new List<string>();
            Expect.Call(_getterMock.ListOfTargets).Return(list);
            _listManagerMock.List = list;
        }

        [Test]
        public void TestCreateNewChartEditChartThenCreateAndSaveAnother()
        {
            // Editing "oldName" and then creating a new chart must clear the remembered old name:
            // saving "newName" writes it, and no deletion of "oldName" is expected.
            ExpectStartEditSession();
            SetUpCreateNewChart();
            Expect.Call(_newData.TargetName).Return("newName");
            _writerMock.Write(_newData, "newName");

            ReplayAndVerify(delegate
                                {
                                    _target.StartEditSession();
                                    _target.CreateNewChart();
                                    _target.Save(_newData);
                                    
                                });
        }

        [Test]
        public void TestSaveDifferentName()
        {
            // Saving under a name other than the edited "oldName" writes the new file and also
            // deletes the old one through its full path, so a rename leaves a single file.
            ExpectStartEditSession();
            Expect.Call(_newData.TargetName).Return("newName");
            _writerMock.Write(_newData, "newName");
            Expect.Call(_getterMock.GetFullPathForName("oldName")).Return("fullPath");
            _fileUtilityMock.DeleteFile("fullPath");

            ReplayAndVerify(delegate
                                {
                                    _target.StartEditSession();
                                    _target.Save(_newData);
                                });
        }

        [Test]
        public void TestSaveSameName()
        {
            ExpectStartEditSession();
            // Same name: the file is written over and nothing is deleted.
            Expect.Call(_newData.TargetName).Return("oldName");
            _writerMock.Write(_newData, "oldName");

            ReplayAndVerify(delegate
                                {
                                    _target.StartEditSession();
                                    _target.Save(_newData);
                                });
        }

        [Test]
        public void TestSaveNameChangedInCaseOnlyKeepsTheFileWrittenOverTheOld()
        {
            // Where file names ignore case, "OLDNAME" is written over oldName's file, which the
            // folder still lists as oldName alone: that file is the chart and is not deleted.
            ExpectStartEditSession();
            Expect.Call(_newData.TargetName).Return("OLDNAME");
            _writerMock.Write(_newData, "OLDNAME");
            // Unlike TestSaveDifferentName, neither GetFullPathForName nor DeleteFile is expected,
            // so any deletion attempt fails this test.
            Expect.Call(_getterMock.ListOfTargets).Return(new List<string> { "oldName" });

            ReplayAndVerify(delegate
                                {
                                    _target.StartEditSession();
                                    _target.Save(_newData);
                                });
        }

        [Test]
        public void TestSaveDifferentNameDeletionFails()
        {
            ExpectStartEditSession();
            Expect.Call(_newData.TargetName).Return("newName");
            _writerMock.Write(_newData, "newName");
            // A failure while removing the old file is swallowed: no message is expected, and the
            // write under the new name is still required.
            Expect.Call(_getterMock.GetFullPathForName("oldName")).Throw(new Exception());

            ReplayAndVerify(delegate
                                {
                                    _target.StartEditSession();
                                    _target.Save(_newData);
                                });
        }

        [Test]
        public void TestSaveDifferentNameWriteFails()
        {
            ExpectStartEditSession();
            // The exception comes from reading TargetName, so Write is never reached; the user
            // gets the translated write-protected message instead.
            Expect.Call(_newData.TargetName).Throw(new Exception());
            Expect.Call(_resourcesMock.GetTranslatedString("Unable to save the chart. The file may be write-protected")).Return("error message");
            _showerMock.PopupMessageBox("error message");

            ReplayAndVerify(delegate
                                {
                                    _target.StartEditSession();
                                    _target.Save(_newData);
                                });
        }
    }
}
