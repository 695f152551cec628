/*
 * Checks that JobSideStandardTypeUpdater pulls ink wells, the first colour bar definition and
 * paper from a job, passes them to the determiner and stores the returned standard type. Each test
 * records expected calls on Rhino Mocks strict mocks and then runs the updater inside
 * ReplayAndVerify, so calls that were not recorded and recorded calls that never happen are both
 * caught. One test covers a plain job and the other covers a perfecting job with both sides.
 */
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Standards;
using ATSIICore.Targets;
using ColorBar;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.Rhino;

namespace ATSII.Standards
{
    [TestFixture]
    public class TestJobSideStandardTypeUpdater : MockTestClass
    {
        SheetSideStandardTypeDeterminer _sheetSideStandardTypeDeterminerMock;
        JobSideStandardTypeUpdater _target;

        /// <summary>
        /// Gives the updater the mocked determiner so its calls can be recorded and matched.
        /// </summary>
        protected override void SetupImpl()
        {
            _sheetSideStandardTypeDeterminerMock = Mocks.CreateMock<SheetSideStandardTypeDeterminer>();
            _target = new JobSideStandardTypeUpdater(_sheetSideStandardTypeDeterminerMock);
        }

        [Test]
        public void Test_UpdateJobSideStandardTypes()
        {
            Job jobMock = Mocks.CreateMock<Job>();
            InkWellsInterface inkWellsInterface = Mocks.CreateMock<InkWellsInterface>();
            Expect.Call(jobMock.GetInkWellsInterface()).Return(inkWellsInterface);

            ColorBarDefinition colorBarDefinition = Mocks.CreateMock<ColorBarDefinition>();
            // A one-element array, so index 0 is the definition the determiner must receive.
            Expect.Call(jobMock.GetColorBarDefinitions()).Return(new[] { colorBarDefinition });

            TargetColor paper = Mocks.CreateMock<TargetColor>();
            Expect.Call(jobMock.GetPaper()).Return(paper);

            // Any value works here, because the test only checks that it reaches
            // CurrentSideStandardType unchanged.
            EStandardType standardType = EStandardType.Unconverted;
            Expect.Call(_sheetSideStandardTypeDeterminerMock.GetSheetSideStandardType(inkWellsInterface, colorBarDefinition, paper)).Return(standardType);

            // During recording this assignment sets an expectation that the updater assigns
            // standardType; it does not store a real value.
            jobMock.CurrentSideStandardType = standardType;

            ReplayAndVerify(() => _target.UpdateJobSideStandardTypes(jobMock));
        }

        [Test]
        public void Test_UpdateJobSideStandardTypes_Perfecting()
        {
            JobPerfecting jobPerfectingMock = Mocks.CreateMock<JobPerfecting>();
            InkWellsInterface inkWellsInterfaceFront = Mocks.CreateMock<InkWellsInterface>();
            Expect.Call(jobPerfectingMock.GetInkWellsInterface(true)).Return(inkWellsInterfaceFront);
            ColorBarDefinition colorBarDefinitionFront = Mocks.CreateMock<ColorBarDefinition>();
            Expect.Call(jobPerfectingMock.GetColorBarDefinitions(true)).Return(new[] { colorBarDefinitionFront });
            TargetColor paperFront = Mocks.CreateMock<TargetColor>();
            Expect.Call(jobPerfectingMock.GetPaper(true)).Return(paperFront);
            EStandardType standardTypeFront = EStandardType.GravureUS;
            Expect.Call(_sheetSideStandardTypeDeterminerMock.GetSheetSideStandardType(inkWellsInterfaceFront, colorBarDefinitionFront, paperFront)).Return(standardTypeFront);
            // Recorded as an expected call, so the updater must pass the true side's result here.
            jobPerfectingMock.SetSideStandardType(true, standardTypeFront);

            InkWellsInterface inkWellsInterfaceBack = Mocks.CreateMock<InkWellsInterface>();
            Expect.Call(jobPerfectingMock.GetInkWellsInterface(false)).Return(inkWellsInterfaceBack);
            ColorBarDefinition colorBarDefinitionBack = Mocks.CreateMock<ColorBarDefinition>();
            Expect.Call(jobPerfectingMock.GetColorBarDefinitions(false)).Return(new[] { colorBarDefinitionBack });
            TargetColor paperBack = Mocks.CreateMock<TargetColor>();
            Expect.Call(jobPerfectingMock.GetPaper(false)).Return(paperBack);
            // Both sides return GravureUS, so the sides are told apart by their distinct mock
            // arguments, not by distinct results.
            EStandardType standardTypeBack = EStandardType.GravureUS;
            Expect.Call(_sheetSideStandardTypeDeterminerMock.GetSheetSideStandardType(inkWellsInterfaceBack, colorBarDefinitionBack, paperBack)).Return(standardTypeBack);
            jobPerfectingMock.SetSideStandardType(false, standardTypeBack);

            // Because the mocks are strict, this also fails if the updater calls any getter that
            // was not recorded.
            ReplayAndVerify(() => _target.UpdateJobSideStandardTypes(jobPerfectingMock));
        }
    }
}
