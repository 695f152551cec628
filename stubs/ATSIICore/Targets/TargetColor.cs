// Replacement for the maker's ATSIICore.Targets.TargetColor, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using AlraLio.ColorContainer;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;
using ColorBar;

namespace ATSIICore.Targets
{
    /// <summary>
    /// The colour a patch of the colour bar is printed to: a paper, a solid ink, a tint of an ink,
    /// an overprint of two or three inks, or a gray balance patch of three tints. It holds its own
    /// colour data (one per measurement condition it was defined or measured under) and, for
    /// tints and overprints, the colours it is made of.
    /// </summary>
    public class TargetColor : IColorContainer
    {
        private string m_strColorName;
        private readonly string m_strColorGroupName;
        private readonly EPatchType m_eColorType;
        private readonly EDensityResponse m_eDensityResponse;
        private readonly List<ColorData> m_colorDataList;
        private readonly TargetColor m_color1;
        private readonly TargetColor m_color2;
        private readonly TargetColor m_color3;
        private readonly int m_iTintPercent1;
        private readonly int m_iColorID;
        private readonly string m_strPantoneLiveID;

        /// <summary>
        /// For subclasses and mocks.
        /// </summary>
        protected TargetColor()
        {
            m_colorDataList = new List<ColorData>();
            m_iTintPercent1 = -1;
        }

        private TargetColor(string strColorName, string strColorGroupName, EPatchType eColorType, EDensityResponse eDensityResponse,
            IEnumerable<ColorData> colorData, TargetColor color1, TargetColor color2, TargetColor color3, int iTintPercent1,
            int iColorID, string strPantoneLiveID)
        {
            m_strColorName = strColorName;
            m_strColorGroupName = strColorGroupName;
            m_eColorType = eColorType;
            m_eDensityResponse = eDensityResponse;
            m_colorDataList = new List<ColorData>();
            if (colorData != null)
            {
                foreach (ColorData cd in colorData)
                {
                    if (cd != null)
                    {
                        m_colorDataList.Add(cd);
                    }
                }
            }
            m_color1 = color1;
            m_color2 = color2;
            m_color3 = color3;
            m_iTintPercent1 = iTintPercent1;
            m_iColorID = iColorID;
            m_strPantoneLiveID = strPantoneLiveID;
        }

        #region Creation

        /// <summary>
        /// A plain white paper (L* 95, a* 0, b* -2) under the illuminant and density status given.
        /// </summary>
        public static TargetColor CreateDefaultPaper(EIllumObs eIllumObs, EDensityStatus eDensityStatus)
        {
            var paper = new ColorData(new CIELABCOORD(95.0, 0.0, -2.0), eIllumObs, eDensityStatus);
            return new TargetColor("Paper", string.Empty, EPatchType.Paper, EDensityResponse.Visual, new[] { paper },
                null, null, null, -1, 0, null);
        }

        public static TargetColor CreatePaper(string strColorName, TemplateColorGroup colorGroup, int iColorID,
            string strPantoneLiveID, IList<ColorData> colorData)
        {
            return CreatePaper(strColorName, colorGroup, iColorID, strPantoneLiveID, colorData, EDensityResponse.Visual);
        }

        public static TargetColor CreatePaper(string strColorName, TemplateColorGroup colorGroup, int iColorID,
            string strPantoneLiveID, IList<ColorData> colorData, EDensityResponse eDensityResponse)
        {
            return new TargetColor(strColorName, GroupName(colorGroup), EPatchType.Paper, eDensityResponse, colorData,
                null, null, null, -1, iColorID, strPantoneLiveID);
        }

        /// <summary>
        /// A solid of a library colour; its density response is the filter the ink reads through.
        /// </summary>
        public static TargetColor CreateSolid(string strColorName, TemplateColorGroup colorGroup, int iColorID,
            string strPantoneLiveID, IList<ColorData> colorData)
        {
            return new TargetColor(strColorName, GroupName(colorGroup), EPatchType.Solid, ResponseOf(colorData), colorData,
                null, null, null, 100, iColorID, strPantoneLiveID);
        }

        public static TargetColor CreateSolid(string strColorName, string strColorGroupName, ColorData colorData)
        {
            return new TargetColor(strColorName, strColorGroupName, EPatchType.Solid, ResponseOf(new[] { colorData }),
                new[] { colorData }, null, null, null, 100, 0, null);
        }

        /// <summary>
        /// A tint of an ink: the ink's solid is its first colour, the tint percent its dot.
        /// </summary>
        public static TargetColor CreateTint(string strColorName, string strColorGroupName, ColorData solidColorData, int iTintPercent)
        {
            TargetColor solid = CreateSolid(strColorName, strColorGroupName, solidColorData);
            return new TargetColor(strColorName, strColorGroupName, EPatchType.Tint, solid.DensityResponse, null,
                solid, null, null, iTintPercent, 0, null);
        }

        /// <summary>
        /// The overprint of two solids.
        /// </summary>
        public static TargetColor CreateOverprint(string strColorName,
            string strColor1Name, string strColor1GroupName, ColorData color1Data,
            string strColor2Name, string strColor2GroupName, ColorData color2Data)
        {
            TargetColor color1 = CreateSolid(strColor1Name, strColor1GroupName, color1Data);
            TargetColor color2 = CreateSolid(strColor2Name, strColor2GroupName, color2Data);
            return new TargetColor(strColorName, strColor1GroupName, EPatchType.Overprint, color2.DensityResponse, null,
                color1, color2, null, -1, 0, null);
        }

        /// <summary>
        /// The overprint of three solids (a 3-colour solid).
        /// </summary>
        public static TargetColor CreateOverprint(string strColorName,
            string strColor1Name, string strColor1GroupName, ColorData color1Data,
            string strColor2Name, string strColor2GroupName, ColorData color2Data,
            string strColor3Name, string strColor3GroupName, ColorData color3Data)
        {
            return new TargetColor(strColorName, strColor1GroupName, EPatchType.EPATCHTYPE_3_COLOR_SOLID_INK, EDensityResponse.Visual, null,
                CreateSolid(strColor1Name, strColor1GroupName, color1Data), CreateSolid(strColor2Name, strColor2GroupName, color2Data),
                CreateSolid(strColor3Name, strColor3GroupName, color3Data), -1, 0, null);
        }

        /// <summary>
        /// A gray balance patch: three tints of three inks.
        /// </summary>
        public static TargetColor CreateGrayBalance(string strColorName,
            string strColor1Name, string strColor1GroupName, ColorData color1Data, int iTintPercent1,
            string strColor2Name, string strColor2GroupName, ColorData color2Data, int iTintPercent2,
            string strColor3Name, string strColor3GroupName, ColorData color3Data, int iTintPercent3)
        {
            TargetColor color1 = CreateTint(strColor1Name, strColor1GroupName, color1Data, iTintPercent1);
            TargetColor color2 = CreateTint(strColor2Name, strColor2GroupName, color2Data, iTintPercent2);
            TargetColor color3 = CreateTint(strColor3Name, strColor3GroupName, color3Data, iTintPercent3);
            return new TargetColor(strColorName, strColor1GroupName, EPatchType.GrayBalance, EDensityResponse.Visual, null,
                color1, color2, color3, iTintPercent1, 0, null);
        }

        #endregion

        #region What it is

        /// <summary>
        /// The colour's name; a job names its colours after their side and ink well.
        /// </summary>
        public virtual string ColorName
        {
            get { return m_strColorName; }
            set { m_strColorName = value; }
        }

        public virtual string ColorGroupName
        {
            get { return m_strColorGroupName; }
        }

        public virtual string GetColorName()
        {
            return ColorName;
        }

        public virtual string GetColorGroupName()
        {
            return ColorGroupName;
        }

        /// <summary>The name lists show (Press &amp; Inks' colours, Sheet Info's papers).</summary>
        public override string ToString()
        {
            return ColorName;
        }

        public virtual EPatchType ColorType
        {
            get { return m_eColorType; }
        }

        public virtual EDensityResponse DensityResponse
        {
            get { return m_eDensityResponse; }
        }

        public virtual TargetColor Color1
        {
            get { return m_color1 ?? this; }
        }

        public virtual TargetColor Color2
        {
            get { return m_color2; }
        }

        public virtual TargetColor Color3
        {
            get { return m_color3; }
        }

        /// <summary>
        /// The dot of a tint (100 for a solid); -1 where there is none.
        /// </summary>
        public virtual int TintPercent1
        {
            get { return m_iTintPercent1; }
        }

        public virtual bool SupportsTintPercent1
        {
            get { return m_iTintPercent1 >= 0; }
        }

        /// <summary>
        /// Colours read from PantoneLIVE carry the id of their PantoneLIVE standard.
        /// </summary>
        public virtual bool IsFromPantoneLive
        {
            get { return !string.IsNullOrEmpty(m_strPantoneLiveID); }
        }

        public virtual bool IsRealPantoneLive()
        {
            return IsFromPantoneLive;
        }

        /// <summary>
        /// A PantoneLIVE colour is held with its data; nothing here expires it.
        /// </summary>
        public virtual bool IsPantoneLiveExpired()
        {
            return false;
        }

        /// <summary>
        /// The standard of the colour library the colour came from; colours made here follow none.
        /// </summary>
        public virtual EStandardType StandardType
        {
            get { return EStandardType.None; }
        }

        #endregion

        #region Colour data

        public virtual List<ColorData> ColorDataList
        {
            get { return m_colorDataList; }
        }

        /// <summary>
        /// The first of its colour data, or, for a colour made of others, that of its first colour.
        /// </summary>
        public virtual ColorData ColorData
        {
            get
            {
                if (m_colorDataList.Count > 0)
                {
                    return m_colorDataList[0];
                }
                return m_color1 == null ? null : m_color1.ColorData;
            }
        }

        /// <summary>
        /// The colour data held for the measurement condition (colorimetric or densitometric); the
        /// first held one when none was given for it.
        /// </summary>
        public virtual ColorData ColorDataFor(DeviceMeasurementCondition measCond)
        {
            foreach (ColorData cd in m_colorDataList)
            {
                if (cd.ColorimetricMeasurementCondition == measCond)
                {
                    return cd;
                }
            }
            foreach (ColorData cd in m_colorDataList)
            {
                if (cd.DensitometricMeasurementCondition == measCond)
                {
                    return cd;
                }
            }
            if (m_colorDataList.Count > 0)
            {
                return m_colorDataList[0];
            }
            return m_color1 == null ? null : m_color1.ColorDataFor(measCond);
        }

        /// <summary>
        /// The measurement conditions it has colour data for, colorimetric ones first.
        /// </summary>
        public virtual List<DeviceMeasurementCondition> GetSupportedMeasurementConditions()
        {
            var conditions = new List<DeviceMeasurementCondition>();
            List<ColorData> colorData = m_colorDataList.Count > 0 || m_color1 == null ? m_colorDataList : m_color1.ColorDataList;
            foreach (ColorData cd in colorData)
            {
                if (!conditions.Contains(cd.ColorimetricMeasurementCondition))
                {
                    conditions.Add(cd.ColorimetricMeasurementCondition);
                }
            }
            foreach (ColorData cd in colorData)
            {
                if (!conditions.Contains(cd.DensitometricMeasurementCondition))
                {
                    conditions.Add(cd.DensitometricMeasurementCondition);
                }
            }
            return conditions;
        }

        /// <summary>
        /// The colour the patch should show on the paper given: its own colour data where it has
        /// some; else the colour estimated from the spectra of its inks and of the paper (fitted to
        /// their Lab where they have no reflectances): a tint as its ink printed at its dot on the
        /// paper, seen through the Yule-Nielsen model (the light the paper scatters under the dot
        /// makes a tint look darker than its dot: about 15 % more at a 50 % dot); an overprint or a
        /// gray balance patch as its inks laid over one another, each filtering the light the
        /// paper reflects (the reflectances inside the ink layer, without the light the surface
        /// reflects, multiplied relative to the paper's; each later ink of a solid overprint takes
        /// on those below at an 80 % trap).
        /// </summary>
        public virtual ColorData GetCombinedColor(TargetColor paper, DeviceMeasurementCondition measCond)
        {
            if (m_colorDataList.Count > 0 || m_color1 == null)
            {
                return ColorDataFor(measCond);
            }

            ColorData paperData = paper == null ? null : paper.ColorDataFor(measCond);
            double[] paperSpectrum = paperData == null ? null : paperData.GetSpectrum();
            if (m_color2 == null)
            {
                ColorData solid = m_color1.GetCombinedColor(paper, measCond);
                double[] solidSpectrum = solid == null ? null : solid.GetSpectrum();
                if (paperSpectrum == null || solidSpectrum == null || m_iTintPercent1 >= 100)
                {
                    return solid;
                }
                return ColorData.CreateEstimate(Tint(solidSpectrum, paperSpectrum, m_iTintPercent1), solid.GetIllumObs(),
                    solid.GetDensityStatus(), solid.GetCalibrationSpaceType(), measCond);
            }

            var parts = new List<ColorData>();
            foreach (TargetColor part in new[] { m_color1, m_color2, m_color3 })
            {
                if (part != null)
                {
                    parts.Add(part.GetCombinedColor(paper, measCond));
                }
            }
            return Overprint(parts, paperSpectrum, m_eColorType == EPatchType.GrayBalance ? 1.0 : TRAP, measCond);
        }

        /// <summary>The Yule-Nielsen factor tints are estimated with (offset on coated paper).</summary>
        private const double YULE_NIELSEN_FACTOR = 2.0;

        /// <summary>
        /// The spectrum of a tint: per wavelength R^(1/n) = (1 - a) Rpaper^(1/n) + a Rsolid^(1/n),
        /// a the dot (0-1), n the Yule-Nielsen factor.
        /// </summary>
        private static double[] Tint(double[] solid, double[] paper, int iTintPercent)
        {
            double dot = Math.Max(0, iTintPercent) / 100.0;
            var tint = new double[Math.Min(solid.Length, paper.Length)];
            for (int i = 0; i < tint.Length; i++)
            {
                double mixed = (1.0 - dot) * Math.Pow(Math.Max(paper[i], 0.0), 1.0 / YULE_NIELSEN_FACTOR) +
                               dot * Math.Pow(Math.Max(solid[i], 0.0), 1.0 / YULE_NIELSEN_FACTOR);
                tint[i] = Math.Pow(mixed, YULE_NIELSEN_FACTOR);
            }
            return tint;
        }

        /// <summary>
        /// Inks printed over one another: inside the ink layer (Saunderson), the first part's
        /// reflectance times each other part's relative to the paper's (the perfect white's when
        /// there is no paper; an ink passes no more light than reaches it, so at most 1), raised
        /// to the trap. The first part when a part has no spectrum.
        /// </summary>
        private static ColorData Overprint(List<ColorData> parts, double[] paperSpectrum, double dTrap, DeviceMeasurementCondition measCond)
        {
            var spectra = new List<double[]>();
            foreach (ColorData part in parts)
            {
                double[] spectrum = part == null ? null : part.GetSpectrum();
                if (spectrum == null)
                {
                    return parts[0];
                }
                spectra.Add(spectrum);
            }
            var refls = new double[spectra[0].Length];
            for (int i = 0; i < refls.Length; i++)
            {
                double paperRefl = paperSpectrum != null && i < paperSpectrum.Length && paperSpectrum[i] > 0 ? paperSpectrum[i] : 100.0;
                double inner = Internal(spectra[0][i]);
                for (int p = 1; p < spectra.Count; p++)
                {
                    inner *= i < spectra[p].Length ? Math.Pow(Math.Min(1.0, Internal(spectra[p][i]) / Internal(paperRefl)), dTrap) : 1.0;
                }
                refls[i] = External(inner);
            }
            return ColorData.CreateEstimate(refls, parts[0].GetIllumObs(), parts[0].GetDensityStatus(),
                parts[0].GetCalibrationSpaceType(), measCond);
        }

        /// <summary>Light reflected at the ink surface (Saunderson k1, 45/0) and back inside it (k2).</summary>
        private const double SURFACE_REFLECTION = 0.04;
        private const double INTERNAL_REFLECTION = 0.6;

        /// <summary>How well the second ink of a solid overprint takes on the first (ink trap).</summary>
        private const double TRAP = 0.8;

        /// <summary>The reflectance (percent) inside the ink layer, without the surface's share (Saunderson).</summary>
        private static double Internal(double dRefl)
        {
            double r = Math.Max(dRefl, 0.0) / 100.0;
            return r / ((1 - SURFACE_REFLECTION) * (1 - INTERNAL_REFLECTION) + INTERNAL_REFLECTION * r);
        }

        /// <summary>The reflectance (percent) measured from the one inside the ink layer (Saunderson).</summary>
        private static double External(double dInner)
        {
            return 100.0 * (1 - SURFACE_REFLECTION) * (1 - INTERNAL_REFLECTION) * dInner / (1 - INTERNAL_REFLECTION * dInner);
        }

        /// <summary>
        /// The screen colour of the colour, from its Lab (D50) through sRGB.
        /// </summary>
        public virtual Color GetColor()
        {
            ColorData cd = ColorData;
            if (cd == null)
            {
                return Color.Empty;
            }
            CIELABCOORD lab = cd.GetLab();
            double fy = (lab.L + 16.0) / 116.0;
            double fx = fy + lab.a / 500.0;
            double fz = fy - lab.b / 200.0;
            // XYZ relative to D50 white.
            double x = 0.9642 * LabF(fx);
            double y = 1.0000 * LabF(fy);
            double z = 0.8249 * LabF(fz);
            // D50 XYZ straight to linear sRGB (Bradford-adapted matrix).
            double r = 3.1338561 * x - 1.6168667 * y - 0.4906146 * z;
            double g = -0.9787684 * x + 1.9161415 * y + 0.0334540 * z;
            double b = 0.0719453 * x - 0.2289914 * y + 1.4052427 * z;
            return Color.FromArgb(ToSrgb(r), ToSrgb(g), ToSrgb(b));
        }

        private static double LabF(double t)
        {
            return t > 6.0 / 29.0 ? t * t * t : 3.0 * (6.0 / 29.0) * (6.0 / 29.0) * (t - 4.0 / 29.0);
        }

        private static int ToSrgb(double linear)
        {
            linear = Math.Max(0.0, Math.Min(1.0, linear));
            double v = linear <= 0.0031308 ? 12.92 * linear : 1.055 * Math.Pow(linear, 1.0 / 2.4) - 0.055;
            return (int)Math.Round(v * 255.0);
        }

        #endregion

        #region Attributes

        /// <summary>
        /// What is scored on a patch of this colour (an attribute generator each), with the delta E
        /// of the formula given. The L*, a*, b* targets (the delta E is scored against them), the
        /// gray patch's density targets and the paper's lightness are kept as targets only.
        /// </summary>
        public virtual EAttributeType[] GetValidAttributeTypes(EDeltaECalculation deltaECalculation,
            IValidPrintContrast validPrintContrast, EStandardType standardType)
        {
            List<EAttributeType> attributes = GetValidAttributeTypes(
                new[] { AttributeTracker.GetAttributeTypeForDeltaECalculation(deltaECalculation) }, validPrintContrast, standardType);
            attributes.RemoveAll(eAttr => Array.IndexOf(TargetOnlyAttributes, eAttr) >= 0);
            return attributes.ToArray();
        }

        /// <summary>
        /// The attributes a colour has targets and tolerances for, with the delta E of every
        /// formula.
        /// </summary>
        public virtual EAttributeType[] GetValidAttributeTypes(IValidPrintContrast validPrintContrast, EStandardType standardType)
        {
            return GetValidAttributeTypes(AllDeltaEAttributes, validPrintContrast, standardType).ToArray();
        }

        private static readonly EAttributeType[] TargetOnlyAttributes =
        {
            EAttributeType.L, EAttributeType.a, EAttributeType.b, EAttributeType.L_LIGHTNESS, EAttributeType.OverprintColorError,
            EAttributeType.eActionToleranceD, EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_ANGLE_DELTA,
            EAttributeType.EATTRIBUTETYPE_LAB_L_DIFF_NEEDED, EAttributeType.EATTRIBUTETYPE_LAB_A_DIFF_NEEDED,
            EAttributeType.EATTRIBUTETYPE_LAB_B_DIFF_NEEDED
        };

        private static readonly EAttributeType[] AllDeltaEAttributes =
        {
            EAttributeType.DE76, EAttributeType.DeltaECMC, EAttributeType.DeltaECIE94, EAttributeType.DeltaECIE2000
        };

        private List<EAttributeType> GetValidAttributeTypes(IEnumerable<EAttributeType> deltaEAttributes,
            IValidPrintContrast validPrintContrast, EStandardType standardType)
        {
            var attributes = new List<EAttributeType>();
            bool bG7 = standardType == EStandardType.G7;
            if (m_eColorType == EPatchType.Paper)
            {
                attributes.Add(EAttributeType.DENSITY0);
                attributes.Add(EAttributeType.L_LIGHTNESS);
                if (bG7)
                {
                    // The paper brightness target that SCCA keeps and corrects on a G7 side.
                    attributes.Add(EAttributeType.eActionToleranceD);
                }
            }
            else if (m_eColorType == EPatchType.Solid)
            {
                attributes.Add(EAttributeType.Density);
                attributes.Add(EAttributeType.EATTRIBUTETYPE_HUE_ERROR);
                attributes.Add(EAttributeType.EATTRIBUTETYPE_BEST_MATCH_COLOR);
            }
            else if (m_eColorType == EPatchType.Tint)
            {
                attributes.Add(EAttributeType.DotGain);
                // The tint's colorimetric tone value (the CTV trait pairs each tint with the solid
                // of its ink; the CTV graphs are chosen by tint percent, as the dot gain ones).
                attributes.Add(EAttributeType.ColorTemperatureVariation);
                if (validPrintContrast != null && m_iTintPercent1 == validPrintContrast.GetValidPrintContrast())
                {
                    attributes.Add(EAttributeType.PrintContrast);
                }
                if (bG7 && m_eDensityResponse == EDensityResponse.Visual)
                {
                    // The neutral tint density trait reads the density collector that JobContainer
                    // makes for the patch's density generator, so that one comes first.
                    attributes.Add(EAttributeType.EATTRIBUTETYPE_DENSITY_DIFFERENCE);
                    // Its target is the black tint's G7 neutral density (eTransKN), which dynamic G7 rewrites.
                    attributes.Add(EAttributeType.EATTRIBUTETYPE_NEUTRAL_TINT_DOT_GAIN);
                }
            }
            else if (m_eColorType == EPatchType.Overprint)
            {
                attributes.Add(EAttributeType.Trapping);
                attributes.Add(EAttributeType.OverprintColorError);
            }
            else if (m_eColorType == EPatchType.GrayBalance)
            {
                attributes.Add(EAttributeType.GrayBalance);
                // The cyan, magenta and yellow density targets the gray balance trait reads.
                attributes.Add(EAttributeType.EATTRIBUTETYPE_LAB_L_DIFF_NEEDED);
                attributes.Add(EAttributeType.EATTRIBUTETYPE_LAB_A_DIFF_NEEDED);
                attributes.Add(EAttributeType.EATTRIBUTETYPE_LAB_B_DIFF_NEEDED);
                if (bG7)
                {
                    // Its target is the gray's G7 neutral density (eTransN), which dynamic G7 rewrites.
                    attributes.Add(EAttributeType.eG7GrayBalancePatches);
                    // The weighted delta L target and tolerances the G7 trait scores the patch's
                    // lightness against (JobContainer reads them under this name).
                    attributes.Add(EAttributeType.EATTRIBUTETYPE_CMY_GRAYBALANCE_ANGLE_DELTA);
                }
            }
            attributes.AddRange(deltaEAttributes);
            attributes.Add(EAttributeType.L);
            attributes.Add(EAttributeType.a);
            attributes.Add(EAttributeType.b);
            return attributes;
        }

        #endregion

        #region Comparison

        /// <summary>
        /// Same name and same colour data (the same Lab under each measurement condition).
        /// </summary>
        public virtual bool NameAndColorsEqual(TargetColor other)
        {
            if (other == null || !string.Equals(ColorName, other.ColorName) || m_eColorType != other.ColorType)
            {
                return false;
            }
            List<ColorData> mine = ColorDataList;
            List<ColorData> theirs = other.ColorDataList;
            if (mine.Count != theirs.Count)
            {
                return false;
            }
            for (int i = 0; i < mine.Count; i++)
            {
                ColorData cd = other.ColorDataFor(mine[i].ColorimetricMeasurementCondition);
                CIELABCOORD a = mine[i].GetLab();
                CIELABCOORD b = cd.GetLab();
                if (Math.Abs(a.L - b.L) > 1e-6 || Math.Abs(a.a - b.a) > 1e-6 || Math.Abs(a.b - b.b) > 1e-6)
                {
                    return false;
                }
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            return NameAndColorsEqual(obj as TargetColor);
        }

        public override int GetHashCode()
        {
            return ColorName == null ? 0 : ColorName.GetHashCode();
        }

        #endregion

        private static string GroupName(TemplateColorGroup colorGroup)
        {
            return colorGroup == null ? string.Empty : colorGroup.Name;
        }

        private static EDensityResponse ResponseOf(IEnumerable<ColorData> colorData)
        {
            if (colorData != null)
            {
                foreach (ColorData cd in colorData)
                {
                    if (cd != null)
                    {
                        return ColorLibIIIEx.DetermineDensityResponse(cd);
                    }
                }
            }
            return EDensityResponse.Visual;
        }
    }
}
