/*
 * Exercises the chart editor validator model with strict mocks for the chart name list, file name
 * checker, target calculator, error display and resources. The name tests show ValidateName
 * checking for illegal characters first, then accepting the original name without a list lookup,
 * then rejecting names already in the list. Every rejection shows a translated message with a
 * translated title and raises NameValidationFailed once. The profile tests show
 * AreProfileParametersValid feeding chart data into the calculator and deciding on the
 * calculator's patch height against the target height.
 */
using System;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Localization;
using AlraLio.Utility;
using AlraLio.Utility.FileIO;
using AlraLio.Utility.Mvp;
using AlraLio.Utility.Rhino;
using ATSIICore.Profiling;
using GenericGUI;
namespace ATSII.Measurement.CustomChart.Edit
{
    [TestFixture]
    public class TestCustomChartEditorValidatorModel : MockTestClass
    {
        CustomChartEditorValidatorModel target;
        IListManagerModel<string> chartList;
        EventCatcher validationFailedCatcher;
        IResourceBundle resources;
        IFileValidator fileValidator;
        IErrorShower shower;
        IProfileTargetCalculator calculator;



        protected override void SetupImpl()
        {
            chartList = Mocks.CreateMock<IListManagerModel<string>>();
            resources = Mocks.CreateMock<IResourceBundle>();
            fileValidator = Mocks.CreateMock<IFileValidator>();
            shower = Mocks.CreateMock<IErrorShower>();
            calculator = Mocks.CreateMock<IProfileTargetCalculator>();
            StoreConstructor(() =>
            {
                target = new CustomChartEditorValidatorModel(chartList, fileValidator, calculator, shower, resources);
                // The catcher is created inside the stored constructor so that it watches the same
                // target instance the tests act on.
                validationFailedCatcher = EventCatcher.StartMonitoring(target, "NameValidationFailed");
            });
        }

        /// <summary>
        /// No validation failure may be left uncounted.
        /// </summary>
        [TearDown]
        public void TearDown()
        {
            TestHelper.AssertEventCount(validationFailedCatcher, 0);
        }

        [Test]
        public void test_SetNameToValidate_valid()
        {
            Expect.Call(fileValidator.ContainsIllegalCharacters("nameToValidate")).Return(false);
            Expect.Call(chartList.Contains("nameToValidate")).Return(false);
            ReplayAndVerify(() =>
                                {
                                    target.OriginalName = "original";
                                    // A name that differs from OriginalName and is neither illegal
                                    // nor listed returns true and raises no failure event.
                                    Assert.IsTrue(target.ValidateName("nameToValidate"));
                                    TestHelper.AssertEventCount(validationFailedCatcher, 0);
                                });
        }

        [Test]
        public void test_SetNameToValidate_nameExists()
        {
            Expect.Call(fileValidator.ContainsIllegalCharacters("nameToValidate")).Return(false);
            Expect.Call(chartList.Contains("nameToValidate")).Return(true);
            Expect.Call(resources.GetTranslatedString("Custom Chart Name Error")).Return("title");
            Expect.Call(resources.GetTranslatedString("That chart name already exists")).Return("name exists:{0}");
            // The translated template is formatted with the rejected name, so "name exists:{0}"
            // becomes "name exists:nameToValidate", and the title comes from a separate
            // translation.
            shower.PopupMessageBoxWithTitle("name exists:nameToValidate", "title");
            ReplayAndVerify(() =>
                                {
                                    target.OriginalName = "original";
                                    Assert.IsFalse(target.ValidateName("nameToValidate"));
                                    TestHelper.AssertEventCount(validationFailedCatcher, 1);
                                });
            
        }

        [Test]
        public void test_SetNameToValidate_valid_nameIsSameAsOriginal()
        {
            // Only the character check is expected here. Because the name matches OriginalName,
            // any call to chartList would be unexpected on a strict mock and would fail the test.
            Expect.Call(fileValidator.ContainsIllegalCharacters("original")).Return(false);
            ReplayAndVerify(() =>
                                {
                                    target.OriginalName = "original";
                                    Assert.IsTrue(target.ValidateName("original"));
                                    TestHelper.AssertEventCount(validationFailedCatcher, 0);
                                });
        }

        [Test]
        public void test_SetNameToValidate_illegalChars()
        {
            // Illegal characters end validation before chartList is consulted, since no Contains
            // call is expected.
            Expect.Call(fileValidator.ContainsIllegalCharacters("nameToValidate")).Return(true);
            Expect.Call(resources.GetTranslatedString("Custom Chart Name Error")).Return("title");
            Expect.Call(resources.GetTranslatedString("Chart name contains invalid characters")).Return("bad chars");
            shower.PopupMessageBoxWithTitle("bad chars", "title");
            ReplayAndVerify(() =>
            {
                target.OriginalName = "original";
                Assert.IsFalse(target.ValidateName("nameToValidate"));
                TestHelper.AssertEventCount(validationFailedCatcher, 1);
            });
        }

        [Test]
        public void test_AreProfileParametersValid_valid()
        {
            var chartData = Mocks.CreateMock<ICustomTargetInputInformation>();
            Expect.Call(chartData.ProfileParams).Return(new TProfileParameters());
            Expect.Call(chartData.TargetHeight).Return(1.1);
            Expect.Call(chartData.NumberOfPatches).Return(2);
            Expect.Call(chartData.TargetWidth).Return(2.2);
            // The calculator must be initialized with the patch count 2 and target width 2.2 read
            // from the chart data, using a strip aperture. TargetHeight 1.1 is not among the
            // arguments.
            calculator.Initialize(2, eApertureType.Strip, 2.2, 0, 0, 1);
            Expect.Call(calculator.RowCount).Return(1);
            // With one row and a patch height of 1.0, which is below the 1.1 target height, the
            // parameters pass and no message is shown.
            Expect.Call(calculator.PatchHeight).Return(1.0);
            ReplayAndVerify(()=>Assert.IsTrue(target.AreProfileParametersValid(chartData)));
        }

        [Test]
        public void test_AreProfileParametersValid_notVvalid()
        {
            var chartData = Mocks.CreateMock<ICustomTargetInputInformation>();
            Expect.Call(chartData.ProfileParams).Return(new TProfileParameters());
            Expect.Call(chartData.TargetHeight).Return(1.1);
            Expect.Call(chartData.NumberOfPatches).Return(2);
            Expect.Call(chartData.TargetWidth).Return(2.2);
            calculator.Initialize(2, eApertureType.Strip, 2.2, 0, 0, 1);
            Expect.Call(calculator.RowCount).Return(1);
            // The only change from the valid case is a patch height of 2.0, above the 1.1 target
            // height. This makes the model show the parameters error and return false.
            Expect.Call(calculator.PatchHeight).Return(2.0);
            Expect.Call(resources.GetTranslatedString("Custom Chart Parameters Error")).Return("title");
            Expect.Call(resources.GetTranslatedString("Invalid Chart Definition")).Return("error message");
            shower.PopupMessageBoxWithTitle("error message", "title");

            ReplayAndVerify(() => Assert.IsFalse(target.AreProfileParametersValid(chartData)));
        }
    }
}
