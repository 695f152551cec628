// Replacement for the maker's ATSIICore.Inks.Ink, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using AlraLio.ColorContainer;
using AlraLio.ColorEnumerations;
using ATSIICore.Targets;
using CIELABCOORD = AlraLio.ColorEnumerations.ColorStructs.CIELABCOORD;

namespace ATSIICore.Inks
{
    /// <summary>
    /// The ink in one ink well: its colour name, the colour library (group) it comes from, the
    /// density response it is read through and its colour data (one per measurement condition).
    /// </summary>
    public class Ink : IColorContainer
    {
        private readonly string m_strColorName;
        private readonly string m_strColorGroupName;
        private readonly EDensityResponse m_eDensityResponse;
        private readonly EStandardType m_eStandardType;
        private readonly List<ColorData> m_colorDataList;

        /// <summary>The ink of a target colour.</summary>
        public Ink(TargetColor targetColor)
        {
            m_strColorName = targetColor.ColorName;
            m_strColorGroupName = targetColor.ColorGroupName;
            m_colorDataList = new List<ColorData>(targetColor.ColorDataList);
            m_eDensityResponse = ColorLibIIIEx.DetermineDensityResponse(GetInkColor());
            InkUniqueName = m_strColorName;
        }

        public Ink(string strColorName, TemplateColorGroup colorGroup, int iInkIndex, string strInkUniqueName,
                   EDensityResponse eDensityResponse, IEnumerable<ColorData> colorDataList)
            : this(strColorName, colorGroup, iInkIndex, strInkUniqueName, eDensityResponse, colorDataList, EStandardType.UNKNOWN)
        {
        }

        public Ink(string strColorName, TemplateColorGroup colorGroup, int iInkIndex, string strInkUniqueName,
                   EDensityResponse eDensityResponse, IEnumerable<ColorData> colorDataList, EStandardType eStandardType)
        {
            m_strColorName = strColorName;
            m_strColorGroupName = colorGroup == null ? null : colorGroup.Name;
            m_eDensityResponse = eDensityResponse;
            m_eStandardType = eStandardType;
            m_colorDataList = colorDataList == null ? new List<ColorData>() : new List<ColorData>(colorDataList);
            InkUniqueName = string.IsNullOrEmpty(strInkUniqueName) ? strColorName : strInkUniqueName;
        }

        /// <summary>The name that tells this ink from the inks of the other wells (set when the ink is put in a well).</summary>
        public string InkUniqueName { get; set; }

        /// <summary>The colour library (group) the ink comes from.</summary>
        public string ColorLibraryName
        {
            get { return m_strColorGroupName; }
        }

        internal EDensityResponse DensityResponse
        {
            get { return m_eDensityResponse; }
        }

        internal EStandardType StandardType
        {
            get { return m_eStandardType; }
        }

        public string GetColorName()
        {
            return m_strColorName;
        }

        public string GetColorGroupName()
        {
            return m_strColorGroupName;
        }

        /// <summary>The ink's colour (its first colour data).</summary>
        public ColorData GetInkColor()
        {
            return m_colorDataList.Count == 0 ? null : m_colorDataList[0];
        }

        /// <summary>The ink's colour in one measurement condition, or null.</summary>
        public ColorData GetInkColor(DeviceMeasurementCondition measurementCondition)
        {
            foreach (ColorData colorData in m_colorDataList)
            {
                if (colorData.ColorimetricMeasurementCondition == measurementCondition ||
                    colorData.DensitometricMeasurementCondition == measurementCondition)
                {
                    return colorData;
                }
            }
            return null;
        }

        public bool HasColorDataFor(DeviceMeasurementCondition measurementCondition)
        {
            return GetInkColor(measurementCondition) != null;
        }

        public List<ColorData> GetInkColorList()
        {
            return new List<ColorData>(m_colorDataList);
        }

        /// <summary>The colour to show the ink with on screen (sRGB from its L*a*b*).</summary>
        public Color GetColor()
        {
            ColorData colorData = GetInkColor();
            if (colorData == null || !colorData.IsLabAvailable())
            {
                return Color.Transparent;
            }
            return LabToDisplayColor(colorData.GetLab());
        }

        public bool IsRealPantoneLive()
        {
            return false;
        }

        public bool IsPantoneLiveExpired()
        {
            return false;
        }

        /// <summary>A copy of this ink (its colour data are shared: they do not change).</summary>
        internal Ink Copy()
        {
            return (Ink)MemberwiseClone();
        }

        /// <summary>Equal when name, library, unique name, density response and colour data are equal.</summary>
        public override bool Equals(object obj)
        {
            Ink other = obj as Ink;
            if (other == null || other.m_strColorName != m_strColorName || other.m_strColorGroupName != m_strColorGroupName ||
                other.InkUniqueName != InkUniqueName || other.m_eDensityResponse != m_eDensityResponse ||
                other.m_colorDataList.Count != m_colorDataList.Count)
            {
                return false;
            }
            for (int i = 0; i < m_colorDataList.Count; i++)
            {
                if (!Equals(m_colorDataList[i], other.m_colorDataList[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            return (m_strColorName ?? string.Empty).GetHashCode() ^ (m_strColorGroupName ?? string.Empty).GetHashCode();
        }

        public override string ToString()
        {
            return m_strColorName;
        }

        /// <summary>L*a*b* (D50) to sRGB: XYZ, Bradford adaptation to D65, sRGB matrix and gamma.</summary>
        private static Color LabToDisplayColor(CIELABCOORD lab)
        {
            double fy = (lab.L + 16.0) / 116.0;
            double fx = fy + lab.a / 500.0;
            double fz = fy - lab.b / 200.0;
            double x = 0.9642 * InverseF(fx);
            double y = 1.0000 * InverseF(fy);
            double z = 0.8249 * InverseF(fz);

            double xd65 = 0.9555766 * x - 0.0230393 * y + 0.0631636 * z;
            double yd65 = -0.0282895 * x + 1.0099416 * y + 0.0210077 * z;
            double zd65 = 0.0122982 * x - 0.0204830 * y + 1.3299098 * z;

            double r = 3.2404542 * xd65 - 1.5371385 * yd65 - 0.4985314 * zd65;
            double g = -0.9692660 * xd65 + 1.8760108 * yd65 + 0.0415560 * zd65;
            double b = 0.0556434 * xd65 - 0.2040259 * yd65 + 1.0572252 * zd65;
            return Color.FromArgb(ToByte(r), ToByte(g), ToByte(b));
        }

        private static double InverseF(double t)
        {
            const double DELTA = 6.0 / 29.0;
            return t > DELTA ? t * t * t : 3 * DELTA * DELTA * (t - 4.0 / 29.0);
        }

        private static int ToByte(double dLinear)
        {
            double dClamped = Math.Max(0.0, Math.Min(1.0, dLinear));
            double dGamma = dClamped <= 0.0031308 ? 12.92 * dClamped : 1.055 * Math.Pow(dClamped, 1 / 2.4) - 0.055;
            return (int)Math.Round(dGamma * 255.0);
        }
    }
}
