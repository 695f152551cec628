// Replacement for the maker's AlraLio.ColorMath.ColorLib, written from this program's calls.
using System;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;

namespace AlraLio.ColorMath
{
    /// <summary>
    /// Colour computations on spectra of 31 reflectances (400 to 700 nm in 10 nm steps, percent):
    /// CIE XYZ, L*a*b* and L*C*h under the job's illuminant and observer, densities under the job's
    /// status, ISO brightness, and the colour differences ΔE*ab (CIE76), ΔE94, ΔE2000 and ΔE CMC.
    /// </summary>
    public static class ColorLib
    {
        private const double EPSILON = 216.0 / 24389.0;
        private const double KAPPA = 24389.0 / 27.0;

        public static CIELABCOORD ReflToCIELab(double[] refls, EIllumObs illumObs)
        {
            XYZCOORD xyz;
            ColorimetryTables.ReflToXYZ(refls, illumObs, out xyz.X, out xyz.Y, out xyz.Z);
            return XYZToCIELab(ref xyz, illumObs);
        }

        public static CIELCHCOORD ReflToCIELCh(double[] refls, EIllumObs illumObs)
        {
            CIELABCOORD lab = ReflToCIELab(refls, illumObs);
            return CIELabToCIELCh(ref lab);
        }

        public static CIELABCOORD XYZToCIELab(ref XYZCOORD xyz, EIllumObs illumObs)
        {
            double xn, yn, zn;
            ColorimetryTables.WhitePoint(illumObs, out xn, out yn, out zn);
            double fx = LabF(xyz.X / xn);
            double fy = LabF(xyz.Y / yn);
            double fz = LabF(xyz.Z / zn);
            return new CIELABCOORD(116.0 * fy - 16.0, 500.0 * (fx - fy), 200.0 * (fy - fz));
        }

        public static XYZCOORD LabToXYZ(ref CIELABCOORD lab, EIllumObs illumObs)
        {
            double xn, yn, zn;
            ColorimetryTables.WhitePoint(illumObs, out xn, out yn, out zn);
            double fy = (lab.L + 16.0) / 116.0;
            double fx = fy + lab.a / 500.0;
            double fz = fy - lab.b / 200.0;
            XYZCOORD xyz;
            xyz.X = xn * LabFInverse(fx);
            xyz.Y = yn * (lab.L > KAPPA * EPSILON ? fy * fy * fy : lab.L / KAPPA);
            xyz.Z = zn * LabFInverse(fz);
            return xyz;
        }

        /// <summary>L*C*h of the L*a*b* value; h in degrees from 0 to 360.</summary>
        public static CIELCHCOORD CIELabToCIELCh(ref CIELABCOORD lab)
        {
            return new CIELCHCOORD(lab.L, Math.Sqrt(lab.a * lab.a + lab.b * lab.b), HueAngle(lab.a, lab.b));
        }

        /// <summary>Densities (visual, cyan, magenta, yellow) of the spectrum under the status,
        /// relative to the paper spectrum when one is given (else to the perfect white).</summary>
        public static DENSITYSTRUCT ReflToDensities(double[] refls, double[] paperRefls, EDensityStatus densityStatus)
        {
            DENSITYSTRUCT densities = new DENSITYSTRUCT();
            densities.v = ReflToDensity(refls, paperRefls, densityStatus, EDensityResponse.Visual);
            densities.c = ReflToDensity(refls, paperRefls, densityStatus, EDensityResponse.Cyan);
            densities.m = ReflToDensity(refls, paperRefls, densityStatus, EDensityResponse.Magenta);
            densities.y = ReflToDensity(refls, paperRefls, densityStatus, EDensityResponse.Yellow);
            return densities;
        }

        /// <summary>
        /// The density through one response. A status-named response reads the dominant (highest)
        /// of the cyan, magenta and yellow densities; InWode reads the density at the band where
        /// the sample reflects least.
        /// </summary>
        public static double ReflToDensity(double[] refls, double[] paperRefls, EDensityStatus densityStatus, EDensityResponse densityResponse)
        {
            switch (densityResponse)
            {
                case EDensityResponse.Visual:
                case EDensityResponse.Cyan:
                case EDensityResponse.Magenta:
                case EDensityResponse.Yellow:
                    return DensityResponses.Density(refls, paperRefls, DensityResponses.Response(densityStatus, densityResponse));
                case EDensityResponse.InWode:
                    return DensityAtLowestReflectance(refls, paperRefls);
                default:
                    return Math.Max(ReflToDensity(refls, paperRefls, densityStatus, EDensityResponse.Cyan),
                                    Math.Max(ReflToDensity(refls, paperRefls, densityStatus, EDensityResponse.Magenta),
                                             ReflToDensity(refls, paperRefls, densityStatus, EDensityResponse.Yellow)));
            }
        }

        /// <summary>
        /// ISO brightness (R457) of the spectrum in percent: the reflectance weighted by a blue
        /// response centred on 457 nm with the 44 nm half width of ISO 2470 (a bell curve here).
        /// </summary>
        public static void ReflToBrightness(double[] refls, ref double brightness)
        {
            ColorimetryTables.CheckSpectrum(refls);
            const double sigma = 44.0 / 2.3548;
            double sum = 0;
            double norm = 0;
            for (int i = 0; i < ColorimetryTables.BANDS; i++)
            {
                double offset = (ColorimetryTables.Wavelength(i) - 457.0) / sigma;
                double weight = Math.Exp(-0.5 * offset * offset);
                sum += weight * refls[i];
                norm += weight;
            }
            brightness = sum / norm;
        }

        /// <summary>
        /// The colour of a tint estimated between paper and solid: each ink moves the paper's
        /// L*a*b* towards its solid by its tint percentage.
        /// </summary>
        public static CIELABCOORD EstimateColor(int numberOfInks, CIELABCOORD[] solids, int[] tintPercents, ref CIELABCOORD paper)
        {
            CIELABCOORD estimate = paper;
            for (int i = 0; i < numberOfInks; i++)
            {
                double fraction = tintPercents[i] / 100.0;
                estimate.L += fraction * (solids[i].L - paper.L);
                estimate.a += fraction * (solids[i].a - paper.a);
                estimate.b += fraction * (solids[i].b - paper.b);
            }
            return estimate;
        }

        /// <summary>ΔE*ab (CIE 1976).</summary>
        public static double LabToDE76(ref CIELABCOORD lab1, ref CIELABCOORD lab2)
        {
            double dL = lab1.L - lab2.L;
            double da = lab1.a - lab2.a;
            double db = lab1.b - lab2.b;
            return Math.Sqrt(dL * dL + da * da + db * db);
        }

        /// <summary>ΔE94 with the graphic arts weights (K1 0.045, K2 0.015) and the lightness and
        /// chroma factors given; the first colour is the reference.</summary>
        public static double LabToDE94(ref CIELABCOORD reference, ref CIELABCOORD sample, double kL, double kC)
        {
            CIELCHCOORD lch1 = CIELabToCIELCh(ref reference);
            CIELCHCOORD lch2 = CIELabToCIELCh(ref sample);
            double da = reference.a - sample.a;
            double db = reference.b - sample.b;
            double dC = lch1.C - lch2.C;
            double dH2 = Math.Max(0.0, da * da + db * db - dC * dC);
            return DE94(reference.L - sample.L, dC, dH2, lch1.C, kL, kC);
        }

        /// <summary>ΔE94 from L*C*h values (see LabToDE94); the first colour is the reference.</summary>
        public static double LChToDE94(ref CIELCHCOORD reference, ref CIELCHCOORD sample, double kL, double kC)
        {
            double dC = reference.C - sample.C;
            double dH = 2.0 * Math.Sqrt(reference.C * sample.C) * Math.Sin(ToRadians(reference.h - sample.h) / 2.0);
            return DE94(reference.L - sample.L, dC, dH * dH, reference.C, kL, kC);
        }

        public static double LabToDE2000(ref CIELABCOORD lab1, ref CIELABCOORD lab2)
        {
            return LabToDE2000(ref lab1, ref lab2, 1.0, 1.0, 1.0);
        }

        /// <summary>CIEDE2000 with the parametric factors kL, kC and kH.</summary>
        public static double LabToDE2000(ref CIELABCOORD lab1, ref CIELABCOORD lab2, double kL, double kC, double kH)
        {
            double c1 = Math.Sqrt(lab1.a * lab1.a + lab1.b * lab1.b);
            double c2 = Math.Sqrt(lab2.a * lab2.a + lab2.b * lab2.b);
            double cMean = (c1 + c2) / 2.0;
            double cMean7 = Math.Pow(cMean, 7);
            double g = 0.5 * (1.0 - Math.Sqrt(cMean7 / (cMean7 + Math.Pow(25.0, 7))));
            double a1 = (1.0 + g) * lab1.a;
            double a2 = (1.0 + g) * lab2.a;
            double c1p = Math.Sqrt(a1 * a1 + lab1.b * lab1.b);
            double c2p = Math.Sqrt(a2 * a2 + lab2.b * lab2.b);
            double h1p = c1p == 0 ? 0 : HueAngle(a1, lab1.b);
            double h2p = c2p == 0 ? 0 : HueAngle(a2, lab2.b);

            double dLp = lab2.L - lab1.L;
            double dCp = c2p - c1p;
            double dhp = 0;
            if (c1p * c2p != 0)
            {
                dhp = h2p - h1p;
                if (dhp > 180) dhp -= 360;
                else if (dhp < -180) dhp += 360;
            }
            double dHp = 2.0 * Math.Sqrt(c1p * c2p) * Math.Sin(ToRadians(dhp) / 2.0);

            double lMean = (lab1.L + lab2.L) / 2.0;
            double cpMean = (c1p + c2p) / 2.0;
            double hpMean = h1p + h2p;
            if (c1p * c2p != 0)
            {
                if (Math.Abs(h1p - h2p) <= 180) hpMean /= 2.0;
                else if (h1p + h2p < 360) hpMean = (hpMean + 360) / 2.0;
                else hpMean = (hpMean - 360) / 2.0;
            }

            double t = 1 - 0.17 * Math.Cos(ToRadians(hpMean - 30)) + 0.24 * Math.Cos(ToRadians(2 * hpMean))
                       + 0.32 * Math.Cos(ToRadians(3 * hpMean + 6)) - 0.20 * Math.Cos(ToRadians(4 * hpMean - 63));
            double dTheta = 30 * Math.Exp(-Math.Pow((hpMean - 275) / 25, 2));
            double cpMean7 = Math.Pow(cpMean, 7);
            double rC = 2 * Math.Sqrt(cpMean7 / (cpMean7 + Math.Pow(25.0, 7)));
            double lOffset = (lMean - 50) * (lMean - 50);
            double sL = 1 + 0.015 * lOffset / Math.Sqrt(20 + lOffset);
            double sC = 1 + 0.045 * cpMean;
            double sH = 1 + 0.015 * cpMean * t;
            double rT = -Math.Sin(ToRadians(2 * dTheta)) * rC;

            double termL = dLp / (kL * sL);
            double termC = dCp / (kC * sC);
            double termH = dHp / (kH * sH);
            return Math.Sqrt(termL * termL + termC * termC + termH * termH + rT * termC * termH);
        }

        /// <summary>ΔE CMC(l:c); the first colour is the reference.</summary>
        public static double LabToDECMC(ref CIELABCOORD reference, ref CIELABCOORD sample, double l, double c)
        {
            CIELCHCOORD lch1 = CIELabToCIELCh(ref reference);
            double c2 = Math.Sqrt(sample.a * sample.a + sample.b * sample.b);
            double dL = reference.L - sample.L;
            double dC = lch1.C - c2;
            double da = reference.a - sample.a;
            double db = reference.b - sample.b;
            double dH2 = Math.Max(0.0, da * da + db * db - dC * dC);

            double sL = reference.L < 16 ? 0.511 : 0.040975 * reference.L / (1 + 0.01765 * reference.L);
            double sC = 0.0638 * lch1.C / (1 + 0.0131 * lch1.C) + 0.638;
            double c4 = Math.Pow(lch1.C, 4);
            double f = Math.Sqrt(c4 / (c4 + 1900));
            double t = lch1.h >= 164 && lch1.h <= 345
                ? 0.56 + Math.Abs(0.2 * Math.Cos(ToRadians(lch1.h + 168)))
                : 0.36 + Math.Abs(0.4 * Math.Cos(ToRadians(lch1.h + 35)));
            double sH = sC * (f * t + 1 - f);

            double termL = dL / (l * sL);
            double termC = dC / (c * sC);
            return Math.Sqrt(termL * termL + termC * termC + dH2 / (sH * sH));
        }

        private static double DE94(double dL, double dC, double dH2, double referenceChroma, double kL, double kC)
        {
            double sC = 1 + 0.045 * referenceChroma;
            double sH = 1 + 0.015 * referenceChroma;
            double termL = dL / kL;
            double termC = dC / (kC * sC);
            return Math.Sqrt(termL * termL + termC * termC + dH2 / (sH * sH));
        }

        private static double DensityAtLowestReflectance(double[] refls, double[] paperRefls)
        {
            ColorimetryTables.CheckSpectrum(refls);
            int lowest = 0;
            for (int i = 1; i < ColorimetryTables.BANDS; i++)
            {
                if (refls[i] < refls[lowest])
                {
                    lowest = i;
                }
            }
            double reference = paperRefls == null ? 100.0 : paperRefls[lowest];
            if (refls[lowest] <= 0 || reference <= 0)
            {
                throw new ArgumentException("A reflectance of zero has no density");
            }
            return -Math.Log10(refls[lowest] / reference);
        }

        private static double LabF(double ratio)
        {
            return ratio > EPSILON ? Math.Pow(ratio, 1.0 / 3.0) : (KAPPA * ratio + 16.0) / 116.0;
        }

        private static double LabFInverse(double f)
        {
            double cube = f * f * f;
            return cube > EPSILON ? cube : (116.0 * f - 16.0) / KAPPA;
        }

        private static double HueAngle(double a, double b)
        {
            double h = Math.Atan2(b, a) * 180.0 / Math.PI;
            return h < 0 ? h + 360.0 : h;
        }

        private static double ToRadians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }
    }
}
