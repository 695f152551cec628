/*
 * Tests that WrongNumberZonesDetector.PerformCheck derives its status from the injected error
 * handler's warning flag alone, given an empty signature list, and that it clears a warning it has
 * reported.
 */
using System.Collections.Generic;
using ATSII.ZoneCalculationEngine;
using ColorBar;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.Rhino;

namespace ATSII.Measurement.AlignmentDetection.Test
{
    [TestFixture]
    public class TestWrongNumberZonesDetector : MockTestClass
    {
        private WrongNumberZonesDetector _instance;
        private IMeasuredZoneErrorHandler _measuredZoneErrorHandlerMock;

        protected override void SetupImpl()
        {
            _measuredZoneErrorHandlerMock = Mocks.CreateMock<IMeasuredZoneErrorHandler>();
            StoreConstructor(() =>
            {
                _instance = new WrongNumberZonesDetector(
                    _measuredZoneErrorHandlerMock);
            });
        }

        [Test]
        public void TestConstructor()
        {
            ReplayAndVerify(() =>
            {
                //do nothing
            });
        }

        [Test]
        public void TestPerformCheckHasWarning()
        {
            Expect.Call(_measuredZoneErrorHandlerMock.HasWarning()).Return(true);
            // Recording this void call makes ClearWarning a required call whenever HasWarning
            // returns true.
            _measuredZoneErrorHandlerMock.ClearWarning();
            ReplayAndVerify(() =>
            {
                Assert.AreEqual(EColorbarAlignmentStatus.NumberZonesChanged, _instance.PerformCheck(new List<TPatchSignature>()));
            });
        }

        [Test]
        public void TestPerformCheckNoWarning()
        {
            // No ClearWarning is recorded here, so with no warning the detector must return Ok
            // without clearing anything.
            Expect.Call(_measuredZoneErrorHandlerMock.HasWarning()).Return(false);
            ReplayAndVerify(() =>
            {
                Assert.AreEqual(EColorbarAlignmentStatus.Ok, _instance.PerformCheck(new List<TPatchSignature>()));
            });
        }
    }
}
