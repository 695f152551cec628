using System;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using NUnit.Framework;

namespace AlraLio.ColorMath
{
    /// <summary>
    /// The colour maths every score rests on: colour differences against published reference
    /// values, the white points and L*a*b* transforms, hue angles, and densities from spectra.
    /// </summary>
    [TestFixture]
    public class TestColorLib
    {
        private const double Tolerance = 0.0001;

        private static CIELABCOORD Lab(double l, double a, double b)
        {
            return new CIELABCOORD(l, a, b);
        }

        private static double[] Flat(double reflectance)
        {
            double[] refls = new double[31];
            for (int i = 0; i < refls.Length; i++)
            {
                refls[i] = reflectance;
            }
            return refls;
        }

        [Test]
        public void DeltaE2000MatchesSharmaReferencePairs()
        {
            // Sharma, Wu and Dalal's test data (2005): pairs that take each branch of the hue
            // difference and of the mean hue, neutral and dark colours; both orders.
            double[,] pairs =
            {
                { 50, 2.6772, -79.7751, 50, 0, -82.7485, 2.0425 },
                { 50, 0, 0, 50, -1, 2, 2.3669 },
                { 50, 2.49, -0.001, 50, -2.49, 0.0009, 7.1792 },
                { 50, 2.49, -0.001, 50, -2.49, 0.0011, 7.2195 },
                { 50, -0.001, 2.49, 50, 0.0009, -2.49, 4.8045 },
                { 50, -0.001, 2.49, 50, 0.0011, -2.49, 4.7461 },
                { 50, 2.5, 0, 73, 25, -18, 27.1492 },
                { 50, 2.5, 0, 56, -27, -3, 31.9030 },
                { 63.0109, -31.0961, -5.8663, 62.8187, -29.7946, -4.0864, 1.2630 },
                { 22.7233, 20.0904, -46.6940, 23.0331, 14.9730, -42.5619, 2.0373 },
                { 90.8027, -2.0831, 1.4410, 91.1528, -1.6435, 0.0447, 1.4441 },
                { 2.0776, 0.0795, -1.1350, 0.9033, -0.0636, -0.5514, 0.9082 },
            };
            for (int i = 0; i < pairs.GetLength(0); i++)
            {
                CIELABCOORD lab1 = Lab(pairs[i, 0], pairs[i, 1], pairs[i, 2]);
                CIELABCOORD lab2 = Lab(pairs[i, 3], pairs[i, 4], pairs[i, 5]);
                Assert.AreEqual(pairs[i, 6], ColorLib.LabToDE2000(ref lab1, ref lab2), Tolerance, "pair " + (i + 1));
                Assert.AreEqual(pairs[i, 6], ColorLib.LabToDE2000(ref lab2, ref lab1), Tolerance, "pair " + (i + 1) + " reversed");
            }
        }

        [Test]
        public void DeltaE94AndCmcWeighTheReferenceAndTheGivenFactors()
        {
            CIELABCOORD reference = Lab(50, 2.5, 0);
            CIELABCOORD sample = Lab(58, 24, 15);
            Assert.AreEqual(27.4089, ColorLib.LabToDE76(ref reference, ref sample), Tolerance);
            // Both formulas scale by the chroma of the reference, so the order matters.
            Assert.AreEqual(24.9377, ColorLib.LabToDE94(ref reference, ref sample, 1, 1), Tolerance);
            Assert.AreEqual(14.2615, ColorLib.LabToDE94(ref sample, ref reference, 1, 1), Tolerance);
            Assert.AreEqual(33.3342, ColorLib.LabToDECMC(ref reference, ref sample, 2, 1), Tolerance);
            Assert.AreEqual(14.3802, ColorLib.LabToDECMC(ref sample, ref reference, 2, 1), Tolerance);

            // A near-neutral pair that differs mostly in lightness: the lightness weight tells.
            CIELABCOORD light = Lab(90.9257, -0.5406, -0.9208);
            CIELABCOORD darker = Lab(88.6381, -0.8985, -0.7239);
            Assert.AreEqual(2.3226, ColorLib.LabToDE94(ref light, ref darker, 1, 1), Tolerance);
            Assert.AreEqual(1.2122, ColorLib.LabToDE94(ref light, ref darker, 2, 1), Tolerance);
            Assert.AreEqual(1.7026, ColorLib.LabToDECMC(ref light, ref darker, 1, 1), Tolerance);
            Assert.AreEqual(0.9901, ColorLib.LabToDECMC(ref light, ref darker, 2, 1), Tolerance);
            Assert.AreEqual(0.9051, ColorLib.LabToDE2000(ref light, ref darker, 2, 1, 1), Tolerance);

            // A dark reference takes the CMC's fixed lightness weight (L* below 16).
            CIELABCOORD dark = Lab(6.7747, -0.2908, -2.4247);
            CIELABCOORD darkSample = Lab(5.8714, -0.0985, -2.2286);
            Assert.AreEqual(0.9528, ColorLib.LabToDECMC(ref dark, ref darkSample, 2, 1), Tolerance);
        }

        [Test]
        public void LChHueRunsRoundAllFourQuadrantsAndGivesTheSameDeltaE94()
        {
            double[,] cases = { { 10, 10, 45 }, { -10, 10, 135 }, { -10, -10, 225 }, { 10, -10, 315 }, { 0, -5, 270 } };
            for (int i = 0; i < cases.GetLength(0); i++)
            {
                CIELABCOORD lab = Lab(50, cases[i, 0], cases[i, 1]);
                CIELCHCOORD lch = ColorLib.CIELabToCIELCh(ref lab);
                Assert.AreEqual(cases[i, 2], lch.h, 1e-9, "a " + cases[i, 0] + ", b " + cases[i, 1]);
                Assert.AreEqual(Math.Sqrt(cases[i, 0] * cases[i, 0] + cases[i, 1] * cases[i, 1]), lch.C, 1e-9);
            }

            // The pattern and dud checks take the L*C*h form of the same formula.
            CIELABCOORD reference = Lab(50, 2.5, 0);
            CIELABCOORD sample = Lab(58, 24, 15);
            CIELCHCOORD lchReference = ColorLib.CIELabToCIELCh(ref reference);
            CIELCHCOORD lchSample = ColorLib.CIELabToCIELCh(ref sample);
            Assert.AreEqual(ColorLib.LabToDE94(ref reference, ref sample, 1, 1),
                ColorLib.LChToDE94(ref lchReference, ref lchSample, 1, 1), 1e-9);
        }

        [Test]
        public void WhitePointsAndLabTransformsFollowTheIlluminant()
        {
            // CIE white points (ASTM E308); the 31 bands from 400 to 700 nm come within 0.5.
            object[,] whites =
            {
                { EIllumObs.D50_2, 96.42, 82.52 }, { EIllumObs.D65_2, 95.05, 108.88 },
                { EIllumObs.A_2, 109.85, 35.58 }, { EIllumObs.IO_C_2, 98.07, 118.23 },
                { EIllumObs.D50_10, 96.72, 81.43 },
            };
            for (int i = 0; i < whites.GetLength(0); i++)
            {
                EIllumObs illumObs = (EIllumObs)whites[i, 0];
                CIELABCOORD white = Lab(100, 0, 0);
                XYZCOORD xyz = ColorLib.LabToXYZ(ref white, illumObs);
                Assert.AreEqual((double)whites[i, 1], xyz.X, 0.5, illumObs + " X");
                Assert.AreEqual(100.0, xyz.Y, 1e-9, illumObs + " Y");
                Assert.AreEqual((double)whites[i, 2], xyz.Z, 0.5, illumObs + " Z");

                // The perfect white reflector is L* 100, neutral, under its own illuminant.
                CIELABCOORD lab = ColorLib.ReflToCIELab(Flat(100), illumObs);
                Assert.AreEqual(100.0, lab.L, 1e-9, illumObs + " L*");
                Assert.AreEqual(0.0, lab.a, 1e-9, illumObs + " a*");
                Assert.AreEqual(0.0, lab.b, 1e-9, illumObs + " b*");
            }

            // Lab to XYZ and back, above and below the linear segment near black (L* 8).
            foreach (CIELABCOORD original in new[] { Lab(55, 60, -40), Lab(3, 1, -2) })
            {
                CIELABCOORD lab = original;
                XYZCOORD xyz = ColorLib.LabToXYZ(ref lab, EIllumObs.D50_2);
                CIELABCOORD back = ColorLib.XYZToCIELab(ref xyz, EIllumObs.D50_2);
                Assert.AreEqual(original.L, back.L, 1e-9);
                Assert.AreEqual(original.a, back.a, 1e-9);
                Assert.AreEqual(original.b, back.b, 1e-9);
            }
            // A grey of 18 % reflectance is L* 49.5 under any illuminant.
            Assert.AreEqual(49.50, ColorLib.ReflToCIELab(Flat(18), EIllumObs.D65_2).L, 0.01);
        }

        [Test]
        public void DensitiesFromSpectraFollowStatusFilterAndPaper()
        {
            // A flat 10 % spectrum is density 1 through every filter; relative to an 80 % paper it
            // is log10(8).
            DENSITYSTRUCT flat = ColorLib.ReflToDensities(Flat(10), null, EDensityStatus.StatusT);
            Assert.AreEqual(1.0, flat.c, 1e-9);
            Assert.AreEqual(1.0, flat.m, 1e-9);
            Assert.AreEqual(1.0, flat.y, 1e-9);
            Assert.AreEqual(1.0, flat.v, 1e-9);
            Assert.AreEqual(Math.Log10(8), ColorLib.ReflToDensity(Flat(10), Flat(80), EDensityStatus.StatusT, EDensityResponse.Cyan), 1e-9);

            // A yellow ink: dark up to 480 nm, light from 500 nm.
            double[] yellow = Flat(85);
            for (int i = 0; i < 9; i++)
            {
                yellow[i] = 4 + i * 0.5;
            }
            yellow[9] = 30;
            DENSITYSTRUCT statusT = ColorLib.ReflToDensities(yellow, null, EDensityStatus.StatusT);
            DENSITYSTRUCT statusE = ColorLib.ReflToDensities(yellow, null, EDensityStatus.StatusE);
            Assert.Greater(statusT.y, 0.8);
            Assert.Less(statusT.c, 0.1);
            Assert.Less(statusT.m, statusT.y);
            // Status E differs from T in the blue filter only, which reads yellow higher.
            Assert.Greater(statusE.y, statusT.y + 0.05);
            Assert.AreEqual(statusT.c, statusE.c, 1e-9);
            Assert.AreEqual(statusT.m, statusE.m, 1e-9);
            // A status-named response reads the dominant density; InWode the darkest band.
            Assert.AreEqual(statusE.y, ColorLib.ReflToDensity(yellow, null, EDensityStatus.StatusE, EDensityResponse.Density_Status_E), 1e-9);
            Assert.AreEqual(-Math.Log10(0.04), ColorLib.ReflToDensity(yellow, null, EDensityStatus.StatusT, EDensityResponse.InWode), 1e-9);

            // No light in the band has no density; a short spectrum is no spectrum.
            Assert.Throws<ArgumentException>(() => ColorLib.ReflToDensity(Flat(0), null, EDensityStatus.StatusT, EDensityResponse.Cyan));
            Assert.Throws<ArgumentException>(() => ColorLib.ReflToDensities(new double[30], null, EDensityStatus.StatusT));
        }
    }
}
