/*
 * Unit tests for how TooManyDudsDetector.PerformCheck turns the current sheet's measured
 * colour-bar zones into an alignment status. The sheet controller, detector constants, sheet and
 * one zone are all Rhino Mocks strict mocks. Each test records the exact calls it expects, then
 * runs PerformCheck with an empty patch-signature list inside ReplayAndVerify, so the outcome
 * depends on the mocks alone. The recorded order is: current sheet, its zones, a sort, the zone's
 * patch count, then the dud count and the allowed-dud fraction. Tests with a zero count record
 * neither of those last two reads.
 */
using System;
using System.Collections.Generic;
using ATSII.ZoneCalculationEngine;
using ATSIICore.Sheets;
using ColorBar;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.Rhino;

namespace ATSII.Measurement.AlignmentDetection.Test
{
    [TestFixture]
    public class TestTooManyDudsDetector : MockTestClass
    {
        /// <summary>
        /// Fixture state created in SetupImpl; CreateMock gives strict mocks, so any call a test
        /// has not recorded makes that test fail.
        /// </summary>
        private TooManyDudsDetector instance;
        private IteratorLoaderController sheetsControllerMock;
        private ColorbarAlignmentDetectorConstants constantsMock;
        private Sheet sheetMock;
        private MeasuredColorBarSegment colorbarSegmentMock;

        protected override void SetupImpl()
        {
            sheetsControllerMock = Mocks.CreateMock<IteratorLoaderController>();
            constantsMock = Mocks.CreateMock<ColorbarAlignmentDetectorConstants>();
            sheetMock = Mocks.CreateMock<Sheet>();
            colorbarSegmentMock = Mocks.CreateMock<MeasuredColorBarSegment>();

            // Only the controller and constants mocks go into the constructor; the sheet and zone
            // mocks reach the detector only as recorded return values.
            StoreConstructor(() =>
            {
                instance = new TooManyDudsDetector(
                    sheetsControllerMock,
                    constantsMock);
            });
        }

        [Test]
        public void test_constructor()
        {
            ReplayAndVerify(() => { });
        }

        [Test]
        public void test_nullSheet()
        {
            // A null current sheet must give Ok without asking for zones, because GetAllZones is
            // not recorded in this test.
            Expect.Call(sheetsControllerMock.GetCurrentElement()).Return(null);
            ReplayAndVerify(() =>
            {
                Assert.AreEqual(EColorbarAlignmentStatus.Ok, instance.PerformCheck(new List<TPatchSignature>()));
            });
        }

        [Test]
        public void test_noPatches()
        {
            // A single zone, so the dud arithmetic in these tests covers exactly one segment.
            MeasuredColorBarSegment[] colorbarSegments = { colorbarSegmentMock };
            
            Expect.Call(sheetsControllerMock.GetCurrentElement()).Return(sheetMock);
            Expect.Call(sheetMock.GetAllZones()).Return(colorbarSegments);
            // The zone is sorted by patch number first; the order is not checked here.
            colorbarSegmentMock.Sort(null);
            LastCall.IgnoreArguments();
            // Zero patches must short-circuit to Ok: no dud count or allowed fraction is recorded,
            // so reading either would fail the strict mock.
            Expect.Call(colorbarSegmentMock.Count).Return(0);
            
            ReplayAndVerify(() =>
            {
                Assert.AreEqual(EColorbarAlignmentStatus.Ok, instance.PerformCheck(new List<TPatchSignature>()));
            });
        }

        [Test]
        public void test_PerformCheckNoDuds()
        {
            MeasuredColorBarSegment[] colorbarSegments = { colorbarSegmentMock };
            
            Expect.Call(sheetsControllerMock.GetCurrentElement()).Return(sheetMock);
            Expect.Call(sheetMock.GetAllZones()).Return(colorbarSegments);
            // The zone is sorted by patch number first; the order is not checked here.
            colorbarSegmentMock.Sort(null);
            LastCall.IgnoreArguments();
            // 50 patches with an allowed fraction of 0.5 means up to 25 duds pass; 0 duds is well
            // inside that.
            Expect.Call(colorbarSegmentMock.Count).Return(50);
            Expect.Call(colorbarSegmentMock.GetNumberOfDuds()).Return(0);
            Expect.Call(constantsMock.PercentageAllowableDudsInColorbar).Return(.5);
            
            ReplayAndVerify(() =>
            {
                Assert.AreEqual(EColorbarAlignmentStatus.Ok, instance.PerformCheck(new List<TPatchSignature>()));
            });
        }

        [Test]
        public void test_PerformCheckSomeDuds()
        {
            MeasuredColorBarSegment[] colorbarSegments = { colorbarSegmentMock };
            
            Expect.Call(sheetsControllerMock.GetCurrentElement()).Return(sheetMock);
            Expect.Call(sheetMock.GetAllZones()).Return(colorbarSegments);
            // The zone is sorted by patch number first; the order is not checked here.
            colorbarSegmentMock.Sort(null);
            LastCall.IgnoreArguments();
            Expect.Call(colorbarSegmentMock.Count).Return(50);
            // 5 of 50 is 10%, under the 50% limit, so the status stays Ok.
            Expect.Call(colorbarSegmentMock.GetNumberOfDuds()).Return(5);
            Expect.Call(constantsMock.PercentageAllowableDudsInColorbar).Return(.5);
            
            ReplayAndVerify(() =>
            {
                Assert.AreEqual(EColorbarAlignmentStatus.Ok, instance.PerformCheck(new List<TPatchSignature>()));
            });
        }

        [Test]
        public void test_PerformCheckTooManyDuds()
        {
            MeasuredColorBarSegment[] colorbarSegments = { colorbarSegmentMock };
            
            Expect.Call(sheetsControllerMock.GetCurrentElement()).Return(sheetMock);
            Expect.Call(sheetMock.GetAllZones()).Return(colorbarSegments);
            // The zone is sorted by patch number first; the order is not checked here.
            colorbarSegmentMock.Sort(null);
            LastCall.IgnoreArguments();
            Expect.Call(colorbarSegmentMock.Count).Return(50);
            // 26 of 50 is 52%, over the 0.5 fraction, so the status is TooManyDuds; exactly 25
            // duds, where the boundary lies, is not exercised by these tests.
            Expect.Call(colorbarSegmentMock.GetNumberOfDuds()).Return(26);
            Expect.Call(constantsMock.PercentageAllowableDudsInColorbar).Return(.5);
            
            ReplayAndVerify(() =>
            {
                Assert.AreEqual(EColorbarAlignmentStatus.TooManyDuds, instance.PerformCheck(new List<TPatchSignature>()));
            });
        }
    }
}
