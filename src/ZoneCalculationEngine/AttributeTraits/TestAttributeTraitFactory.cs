using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using ATSII.DeltaEInfo;
using ATSIICore;
using ATSIICore.TargetTolerance;
using ColorBar;
using NUnit.Framework;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
    /// <summary>
    /// The delta E traits the factory makes for a scan score with the job's weights as the
    /// handheld and best match score with them (ColorCalculator.GetDeltaE).
    /// </summary>
    [TestFixture]
    public class TestAttributeTraitFactory
    {
        [Test]
        public void DeltaETraitsWeighLightnessAndChromaAsTheJobSays()
        {
            CIELABCOORD measured = new CIELABCOORD(58, 24, 15);
            TarTol[] standard = { new TarTol(50, 1, 2, null), new TarTol(2.5, 1, 2, null), new TarTol(0, 1, 2, null) };
            // Lightness weight 2, chroma weight 1 for each formula (CMC 2:1, CIE94 and CIE2000 kL 2).
            DeltaEParameters parameters = new DeltaEParameters(EDeltaECalculation.CIE2000, 2, 1, 2, 1, 2, 1, 1);
            object[,] cases =
            {
                { EAttributeType.DeltaECIE94, 23.9559 }, { EAttributeType.DeltaECIE2000, 18.2773 },
                { EAttributeType.DeltaECMC, 33.3342 },
            };
            for (int i = 0; i < cases.GetLength(0); i++)
            {
                var trait = (AttributeTraitDeltaE)AttributeTraitFactory.Create((EAttributeType)cases[i, 0], EPatchType.Solid, null,
                    new[] { EDensityResponse.Cyan }, EDensityStatus.StatusT, EIllumObs.D50_2, null, null, null, standard, null, null,
                    false, null, default(EVerbalColorType), parameters, 1.0, null, null, 0, new[] { 100 }, null, null,
                    default(ECalSpaceType), DeviceMeasurementCondition.M0, DeviceMeasurementCondition.M0, 0, 0, null);
                Assert.AreEqual((double)cases[i, 1], trait.CalculateDeltaE(measured, 1), 0.0001, cases[i, 0].ToString());
            }
        }
    }
}
