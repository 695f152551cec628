/*
 * Tests TarTolsModifier.Modify with Rhino Mocks. Each test records the calls Modify is expected to
 * make on the logic, the editable-target determiner, the keypad shower, the highlightable control,
 * the per-key target source and the job info. ReplayAndVerify then runs Modify and checks that
 * every recorded call happened. The tests follow each branch of Modify: an attribute that is not
 * editable for the standard, a colour running to the OK sheet, a cancelled keypad, and a valid new
 * value that is stored after the colour's per-key targets are deleted. Shared helper methods
 * record the expectations that several tests have in common.
 */
using ATSII.TarTols.Data;
using ATSIICore;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.UI;
using AlraLio.ColorEnumerations;
using ATSIICore.Jobs;
using EAttributeType = ATSIICore.EAttributeType;

namespace ATSII.TarTols
{
    [TestFixture]
    public class TestTarTolsModifier : AlraLio.Utility.Rhino.MockTestClass
    {
        /// <summary>
        /// The object under test; every collaborator passed to it is a mock created fresh for each
        /// test.
        /// </summary>
        private TarTolsModifier _target;
        private TarTolsLogic _logic;
        private INumericKeyPadShower _shower;
        private IHighlightable _highlight;
        private IEditableTargetDeterminer _editableTargetDeterminer;
        private DBSpecificKeyTargetsDataSource _specificKeyTargets;
        private IJobInfoDB _jobInfo;
        // The condition the edited value is read under.
        private const DeviceMeasurementCondition MEAS_COND = DeviceMeasurementCondition.M0;

        /// <summary>
        /// CreateMock makes strict mocks, so any call that Modify makes and a test did not record
        /// fails the test; that is how these tests prove Modify stops early.
        /// </summary>
        protected override void SetupImpl ()
        {
            _logic = Mocks.CreateMock<TarTolsLogic> ();
            _shower = Mocks.CreateMock<INumericKeyPadShower> ();
            _editableTargetDeterminer = Mocks.CreateMock<IEditableTargetDeterminer>();
            _specificKeyTargets = Mocks.CreateMock<DBSpecificKeyTargetsDataSource>();
            _jobInfo = Mocks.CreateMock<IJobInfoDB>();
            _target = new TarTolsModifier (_logic, _editableTargetDeterminer, _shower, _specificKeyTargets, _jobInfo);
            // The highlightable is not a constructor argument but is passed to each Modify call,
            // so tests record its Highlight setter expectations on their own.
            _highlight = Mocks.CreateMock<IHighlightable> ();
        }

        [Test]
        public void test_Modify_BadAttribute()
        {
            // Delta E is never editable; the others are not editable for the colour bar standard
            // (nothing is), nor Density for OkSheet and WideTol.
            SetupResult.For(_editableTargetDeterminer.GetEditableTargets(EStandardType.ColorBar)).Return(new System.Collections.Generic.List<EAttributeType>());
            // ColorBar uses SetupResult above because Modify asks about it eight times below;
            // OkSheet and WideTol use Expect.Call, so each must be asked about exactly once.
            expect_IsTargetEditable_nothingEditable(EStandardType.OkSheet);
            expect_IsTargetEditable_nothingEditable(EStandardType.WideTol);
            // No TarTol lookup is recorded, so each Modify must return false straight after the
            // editable-targets check.
            ReplayAndVerify ( delegate
                {
                    // The empty colour and group names are never reached, because the attribute is
                    // rejected first.
                    Assert.IsFalse(_target.Modify ("", "", EAttributeType.InkZoneSetupWidth, _highlight, EStandardType.ColorBar, MEAS_COND));
                    Assert.IsFalse(_target.Modify ("", "", EAttributeType.PropStyle, _highlight, EStandardType.ColorBar, MEAS_COND));
                    Assert.IsFalse(_target.Modify ("", "", EAttributeType.PropSFG, _highlight, EStandardType.ColorBar, MEAS_COND));
                    Assert.IsFalse(_target.Modify ("", "", EAttributeType.Mismatch, _highlight, EStandardType.ColorBar, MEAS_COND));
                    Assert.IsFalse(_target.Modify ("", "", EAttributeType.DeltaE, _highlight, EStandardType.ColorBar, MEAS_COND));
                    Assert.IsFalse(_target.Modify ("", "", EAttributeType.HueRight, _highlight, EStandardType.ColorBar, MEAS_COND));
                    Assert.IsFalse(_target.Modify ("", "", EAttributeType.CurveFit, _highlight, EStandardType.ColorBar, MEAS_COND));
                    Assert.IsFalse(_target.Modify ("", "", EAttributeType.Trap, _highlight, EStandardType.ColorBar, MEAS_COND));
                    Assert.IsFalse(_target.Modify ("", "", EAttributeType.Density, _highlight, EStandardType.OkSheet, MEAS_COND));
                    Assert.IsFalse(_target.Modify ("", "", EAttributeType.Density, _highlight, EStandardType.WideTol, MEAS_COND));
                });
        }

        [Test]
        public void test_Modify_OkSheet()
        {
            // Every attribute is editable here, so the rejection has to come from the TarTol
            // reporting that it runs to the OK sheet; with no clone or keypad calls recorded,
            // Modify must return false before showing the keypad.
            expect_IsTargetEditable_allEditable(EStandardType.ColorBar);
             SetupTarTol(EAttributeType.Density, "colorName", true);
            ReplayAndVerify ( delegate
            {
                Assert.IsFalse(_target.Modify ("colorName", "colorgroupName", EAttributeType.Density, _highlight, EStandardType.ColorBar, MEAS_COND));
                 });
        }

        /// <summary>
        /// Records that Modify fetches the current side's TarTol for the colour and attribute and
        /// then reads its RunningToOKSheet flag; the returned mock lets callers record further
        /// expectations on it.
        /// </summary>
        private TarTol SetupTarTol(EAttributeType attr, string colorName, bool runningToOkSheet)
        {
            TarTol tarTol = Mocks.CreateMock<TarTol> ();
            Expect.Call (_logic.GetTarTolForCurrentSide (colorName, attr)).Return (tarTol);
            Expect.Call (tarTol.RunningToOKSheet).Return (runningToOkSheet);
            return tarTol;
        }

        [Test]
        public void test_Modify_NoKeypadResult()
        {
            expect_IsTargetEditable_allEditable(EStandardType.ColorBar);
            TarTol tarTol = SetupTarTol(EAttributeType.Density, "colorName", false);
            // A NoResult from the keypad, with no update recorded, means Modify must return false
            // and store nothing.
            SetupTarTolData(tarTol, NumbericKeyPadShowerResult.NoResult);
            ReplayAndVerify ( delegate
            {
                Assert.IsFalse(_target.Modify ("colorName", "colorgroupName", EAttributeType.Density, _highlight, EStandardType.ColorBar, MEAS_COND));
                 });
        }

        /// <summary>
        /// Records the editing sequence: clone the TarTol data, take the entry for MEAS_COND,
        /// highlight the control, show the keypad with the current target formatted to two decimals
        /// (1.0 becomes "1.00"), then clear the highlight. The clone is the object that tests later
        /// expect to be edited and passed on.
        /// </summary>
        private TarTolData SetupTarTolData(TarTol tarTol, NumbericKeyPadShowerResult result)
        {
            TarTolData data = Mocks.CreateMock<TarTolData> ();
            Expect.Call (data.Target).Return (1.0);
            Expect.Call (tarTol.GetTarTolDataClone ()).Return (data);
            // The entry for the condition edited (the clone's own here).
            Expect.Call (data.ForMeasCondition (MEAS_COND)).Return (data);
            // Setting a property on a mock in record mode records an expected setter call, so
            // Highlight must be set to true and later back to false.
            _highlight.Highlight = true;
            Expect.Call (_shower.ShowDialog ("1.00")).Return (result);
            _highlight.Highlight = false;
            return data;
        }

        /// <summary>
        /// An empty list makes no attribute editable for the given standard, and it must be
        /// requested exactly once.
        /// </summary>
        private void expect_IsTargetEditable_nothingEditable(EStandardType standardType)
        {
            System.Collections.Generic.List<EAttributeType> targets = new System.Collections.Generic.List<EAttributeType>();
            Expect.Call(_editableTargetDeterminer.GetEditableTargets(standardType)).Return(targets);
        }

        /// <summary>
        /// Casting 0 to 22 to EAttributeType fills the list, so every attribute whose enum value
        /// falls in that range counts as editable.
        /// </summary>
        private void expect_IsTargetEditable_allEditable(EStandardType standardType)
        {
            System.Collections.Generic.List<EAttributeType> targets = new System.Collections.Generic.List<EAttributeType>();
            int attributeTypeCount = 23;
            for (int i = 0; i < attributeTypeCount; ++i)
            {
                targets.Add((EAttributeType)i);
            }

            Expect.Call(_editableTargetDeterminer.GetEditableTargets(standardType)).Return(targets);
        }

        [Test]
        public void test_Modify()
        {
            expect_IsTargetEditable_allEditable(EStandardType.ColorBar);

            TarTol tarTol = SetupTarTol(EAttributeType.Density, "colorName", false);
            TarTolData data = SetupTarTolData(tarTol, NumbericKeyPadShowerResult.CreateValidResult (2.0));
            // Records that Modify writes the keypad value 2.0 into the cloned data's Target.
            data.Target = 2.0;
            // A new whole-colour target drops the colour's per-key targets (stored under
            // CustomTint1 for the job).
            Expect.Call(_jobInfo.GetJobID()).Return(15);
            // The job ID 15 returned by the job info must reach the deletion unchanged.
            _specificKeyTargets.DeleteAllSpecificKeyTargetsForColor("colorName", "colorgroupName", 15, EAttributeType.CustomTint1);
            // The same cloned data object, now holding target 2.0, must be handed to the logic for
            // the current side.
            _logic.UpdateApplicationTarTolDataValueForCurrentSide ("colorName", "colorgroupName", EAttributeType.Density, data);

            ReplayAndVerify ( delegate
            {
                // Modify reports true only on this path, where all recorded calls take place.
                Assert.IsTrue(_target.Modify ("colorName", "colorgroupName", EAttributeType.Density, _highlight, EStandardType.ColorBar, MEAS_COND));
                 });
        }
    }
}
