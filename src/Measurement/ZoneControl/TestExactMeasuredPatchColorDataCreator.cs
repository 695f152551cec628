/*
 * Unit test: with M2 as both the colorimetric and the densitometric condition, the creator must
 * return exactly the patch's M2 reflectances as the colour data's reflectances.
 */
using ATSIICore.Connection.Exact;
using AlraLio;
using AlraLio.ColorEnumerations;
using AlraLio.ColorMath;
using NUnit.Framework;

namespace ATSII.Measurement.ZoneControl
{
    [TestFixture]
    public class TestExactMeasuredPatchColorDataCreator
    {
        /// <summary>An M2 job takes density and Lab from the scanned M2 set.</summary>
        [Test]
        public void M2ConditionsUseTheM2Reflectances()
        {
            var patch = new TExactPatchMeasurement(0, ExactSwitchPosition.Filter);
            for (int i = 0; i < patch.M2Reflectances.Length; i++)
            {
                // A flat 50 at every wavelength makes the element-by-element comparison
                // independent of any particular spectrum.
                patch.M2Reflectances[i] = 50.0;
            }
            var creator = new ExactMeasuredPatchColorDataCreator(new TestableColorLib(), EIllumObs.D50_2,
                EDensityStatus.StatusT, DeviceMeasurementCondition.M2, DeviceMeasurementCondition.M2);

            CollectionAssert.AreEqual(patch.M2Reflectances, creator.CreateColorData(patch).GetRefls());
        }
    }
}
