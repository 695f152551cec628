// Replacement for the maker's ATSIICore.ColorLookUp.ColorDataDeltaEComparer, written from this program's calls.
using System;
using AlraLio.ColorEnumerations.ColorStructs;

namespace ATSIICore.ColorLookUp
{
    /// <summary>
    /// How far apart two colours are: the CIE L*a*b* difference split into its lightness (ΔL*),
    /// chroma (ΔC*) and hue (ΔH*) parts, each divided by its weight.
    /// </summary>
    public class ColorDataDeltaEComparer
    {
        public virtual double GetDeltaE(ColorData color1, ColorData color2, EDEType deType, double dL, double dC, double dH)
        {
            CIELABCOORD lab1 = color1.GetLab();
            CIELABCOORD lab2 = color2.GetLab();
            double deltaL = lab1.L - lab2.L;
            double chroma1 = Math.Sqrt(lab1.a * lab1.a + lab1.b * lab1.b);
            double chroma2 = Math.Sqrt(lab2.a * lab2.a + lab2.b * lab2.b);
            double deltaC = chroma1 - chroma2;
            double deltaA = lab1.a - lab2.a;
            double deltaB = lab1.b - lab2.b;
            double deltaHSquared = Math.Max(deltaA * deltaA + deltaB * deltaB - deltaC * deltaC, 0.0);
            double l = dL > 0 ? dL : 1.0;
            double c = dC > 0 ? dC : 1.0;
            double h = dH > 0 ? dH : 1.0;
            return Math.Sqrt(deltaL * deltaL / (l * l) + deltaC * deltaC / (c * c) + deltaHSquared / (h * h));
        }
    }
}
