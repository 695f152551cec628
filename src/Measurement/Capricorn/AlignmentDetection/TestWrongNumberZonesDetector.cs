/*
 * Unit tests for WrongNumberZonesDetector. When the zone error handler reports a warning,
 * PerformCheck must clear it and return NumberZonesChanged; otherwise it must return Ok.
 */
using AlraLio.Utility.Rhino;
using ATSII.ZoneCalculationEngine;
using Rhino.Mocks;
using NUnit.Framework;

namespace ATSII.Measurement.Capricorn.AlignmentDetection {
    [TestFixture]
    public class TestWrongNumberZonesDetector : MockTestClass {
        WrongNumberZonesDetector instance;
        IMeasuredZoneErrorHandler measuredZoneErrorHandlerMock;

        protected override void SetupImpl() {
            measuredZoneErrorHandlerMock = Mocks.CreateMock <IMeasuredZoneErrorHandler>();

            StoreConstructor( delegate {
                instance = new WrongNumberZonesDetector(measuredZoneErrorHandlerMock);
            });
        }

        [Test]
        public void TestConstructor() {
            ReplayAndVerify( delegate {} );
        }

        [Test]
        public void TestPerformCheckHasWarning() {
            Expect.Call(measuredZoneErrorHandlerMock.HasWarning()).Return(true);
            // ClearWarning is a void call recorded as required, so verification fails if the
            // detector sees the warning but does not clear it.
            measuredZoneErrorHandlerMock.ClearWarning();

            ReplayAndVerify( delegate {
                Assert.AreEqual(EColorbarAlignmentStatus.NumberZonesChanged,
                    instance.PerformCheck(new System.Collections.Generic.List<ColorBar.TPatchSignature>()));
            });
        }

        [Test]
        public void TestPerformCheckNoWarning() {
            // Only HasWarning is recorded, so a ClearWarning call here would be unexpected on the
            // strict mock and fail the test.
            Expect.Call(measuredZoneErrorHandlerMock.HasWarning()).Return(false);

            ReplayAndVerify(delegate
            {
                Assert.AreEqual(EColorbarAlignmentStatus.Ok,
                    instance.PerformCheck(new System.Collections.Generic.List<ColorBar.TPatchSignature>()));
            });
        }
    }
}
