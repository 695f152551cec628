// Replacement for the maker's ATSIICore.ColorData, written from this program's calls.
using System;
using AlraLio.ColorEnumerations;
using AlraLio.ColorMath;
using CIELABCOORD = AlraLio.ColorEnumerations.ColorStructs.CIELABCOORD;
using DENSITYSTRUCT = AlraLio.ColorEnumerations.ColorStructs.DENSITYSTRUCT;
using DENSITYSTRUCT_NS = AlraLio.ColorEnumerations.ColorStructs.DENSITYSTRUCT_NS;

namespace ATSIICore
{
    /// <summary>
    /// One measured or defined colour: spectral reflectances, a Lab value and/or densities, with
    /// the illuminant/observer, density status and calibration space they belong to. What is not
    /// given is computed from the reflectances (Lab with the held illuminant/observer, densities
    /// with the held status). A colour given as Lab only (a library colour, a target) has the
    /// densities of a smooth spectrum fitted to its Lab (ColorLibIIIEx.LabToRefl); that spectrum
    /// serves the densities only and is not given out as reflectances.
    /// </summary>
    public class ColorData
    {
        private readonly double[] m_darrRefls;
        private double[] m_darrPolarizedRefls;
        private bool m_bLabSet;
        private CIELABCOORD m_lab;
        private readonly bool m_bDensitySet;
        private readonly DENSITYSTRUCT_NS m_density;
        private readonly EIllumObs m_eIllumObs;
        private readonly EDensityStatus m_eDensityStatus;
        private readonly ECalSpaceType m_eCalSpaceType;
        private readonly bool m_bIsNull;
        /// <summary>The spectrum the densities of a colour without reflectances come from (fitted to its Lab, or estimated).</summary>
        private double[] m_darrSpectrumForDensities;

        /// <summary>The "no colour" value (e.g. no paper to subtract).</summary>
        protected ColorData()
        {
            m_bIsNull = true;
            ColorimetricMeasurementCondition = DeviceMeasurementCondition.M0;
            DensitometricMeasurementCondition = DeviceMeasurementCondition.M0;
        }

        public ColorData(double[] darrRefls)
            : this(darrRefls, ATSIIConstants.ILLUMOBS, ATSIIConstants.EDENSITYSTATUS, ECalSpaceType.NoType)
        {
        }

        public ColorData(CIELABCOORD lab, EIllumObs eIllumObs, EDensityStatus eDensityStatus)
            : this(lab, eIllumObs, eDensityStatus, ECalSpaceType.NoType)
        {
        }

        public ColorData(CIELABCOORD lab, EIllumObs eIllumObs, EDensityStatus eDensityStatus, ECalSpaceType eCalSpaceType)
        {
            m_lab = lab;
            m_bLabSet = true;
            m_eIllumObs = eIllumObs;
            m_eDensityStatus = eDensityStatus;
            m_eCalSpaceType = eCalSpaceType;
            ColorimetricMeasurementCondition = DeviceMeasurementCondition.M0;
            DensitometricMeasurementCondition = DeviceMeasurementCondition.M0;
        }

        public ColorData(double[] darrRefls, EIllumObs eIllumObs, EDensityStatus eDensityStatus, ECalSpaceType eCalSpaceType)
            : this(darrRefls, eIllumObs, eDensityStatus, eCalSpaceType, DeviceMeasurementCondition.M0)
        {
        }

        public ColorData(double[] darrRefls, EIllumObs eIllumObs, EDensityStatus eDensityStatus, ECalSpaceType eCalSpaceType,
                         DeviceMeasurementCondition colorimetricMeasurementCondition)
        {
            m_darrRefls = CopyOf(darrRefls);
            m_eIllumObs = eIllumObs;
            m_eDensityStatus = eDensityStatus;
            m_eCalSpaceType = eCalSpaceType;
            ColorimetricMeasurementCondition = colorimetricMeasurementCondition;
            DensitometricMeasurementCondition = colorimetricMeasurementCondition;
        }

        /// <summary>Reflectances with their label information (label id, index, name, time stamp, PantoneLIVE data).</summary>
        public ColorData(double[] darrRefls, EIllumObs eIllumObs, EDensityStatus eDensityStatus, ECalSpaceType eCalSpaceType,
                         string strLabelID, int iLabelIndex, string strLabelName, DateTime? timeStamp, object plData)
            : this(darrRefls, eIllumObs, eDensityStatus, eCalSpaceType, DeviceMeasurementCondition.M0)
        {
        }

        public ColorData(double[] darrRefls, EIllumObs eIllumObs, EDensityStatus eDensityStatus, ECalSpaceType eCalSpaceType,
                         DeviceMeasurementCondition colorimetricMeasurementCondition,
                         string strLabelID, int iLabelIndex, string strLabelName, DateTime? timeStamp, object plData)
            : this(darrRefls, eIllumObs, eDensityStatus, eCalSpaceType, colorimetricMeasurementCondition)
        {
        }

        /// <summary>Unpolarized and polarized reflectances of one measurement.</summary>
        public ColorData(double[] darrRefls, double[] darrPolarizedRefls, string strLabelID, EIllumObs eIllumObs, EDensityStatus eDensityStatus)
            : this(darrRefls, eIllumObs, eDensityStatus, ECalSpaceType.NoType, DeviceMeasurementCondition.M0)
        {
            m_darrPolarizedRefls = CopyOf(darrPolarizedRefls);
        }

        /// <summary>Densities only (visual, cyan, magenta, yellow).</summary>
        public ColorData(double dVisual, double dCyan, double dMagenta, double dYellow, EDensityStatus eDensityStatus)
            : this(dVisual, dCyan, dMagenta, dYellow, eDensityStatus, ECalSpaceType.NoType, DeviceMeasurementCondition.M0)
        {
        }

        public ColorData(double dVisual, double dCyan, double dMagenta, double dYellow, EDensityStatus eDensityStatus, ECalSpaceType eCalSpaceType)
            : this(dVisual, dCyan, dMagenta, dYellow, eDensityStatus, eCalSpaceType, DeviceMeasurementCondition.M0)
        {
        }

        public ColorData(double dVisual, double dCyan, double dMagenta, double dYellow, EDensityStatus eDensityStatus, ECalSpaceType eCalSpaceType,
                         DeviceMeasurementCondition densitometricMeasurementCondition)
        {
            m_density = MakeDensity(dVisual, dCyan, dMagenta, dYellow);
            m_bDensitySet = true;
            m_eIllumObs = ATSIIConstants.ILLUMOBS;
            m_eDensityStatus = eDensityStatus;
            m_eCalSpaceType = eCalSpaceType;
            ColorimetricMeasurementCondition = densitometricMeasurementCondition;
            DensitometricMeasurementCondition = densitometricMeasurementCondition;
        }

        /// <summary>Densities only: cyan, magenta, yellow, black and visual responses; the visual one is the neutral density held.</summary>
        public ColorData(double dCyan, double dMagenta, double dYellow, double dBlack, double dVisual, EDensityStatus eDensityStatus,
                         ECalSpaceType eCalSpaceType, DeviceMeasurementCondition densitometricMeasurementCondition)
            : this(dVisual, dCyan, dMagenta, dYellow, eDensityStatus, eCalSpaceType, densitometricMeasurementCondition)
        {
        }

        /// <summary>Reflectances with the densities the instrument gave for them (visual, cyan, magenta, yellow).</summary>
        public ColorData(double[] darrRefls, double dVisual, double dCyan, double dMagenta, double dYellow, EIllumObs eIllumObs,
                         EDensityStatus eDensityStatus, ECalSpaceType eCalSpaceType,
                         DeviceMeasurementCondition colorimetricMeasurementCondition, DeviceMeasurementCondition densitometricMeasurementCondition)
        {
            m_darrRefls = CopyOf(darrRefls);
            m_density = MakeDensity(dVisual, dCyan, dMagenta, dYellow);
            m_bDensitySet = true;
            m_eIllumObs = eIllumObs;
            m_eDensityStatus = eDensityStatus;
            m_eCalSpaceType = eCalSpaceType;
            ColorimetricMeasurementCondition = colorimetricMeasurementCondition;
            DensitometricMeasurementCondition = densitometricMeasurementCondition;
        }

        public ColorData(double[] darrRefls, double dVisual, double dCyan, double dMagenta, double dYellow, EIllumObs eIllumObs,
                         EDensityStatus eDensityStatus, ECalSpaceType eCalSpaceType,
                         DeviceMeasurementCondition colorimetricMeasurementCondition, DeviceMeasurementCondition densitometricMeasurementCondition,
                         string strLabelID, int iLabelIndex, string strLabelName, DateTime? timeStamp, object plData)
            : this(darrRefls, dVisual, dCyan, dMagenta, dYellow, eIllumObs, eDensityStatus, eCalSpaceType,
                   colorimetricMeasurementCondition, densitometricMeasurementCondition)
        {
        }

        public DeviceMeasurementCondition ColorimetricMeasurementCondition { get; set; }

        public DeviceMeasurementCondition DensitometricMeasurementCondition { get; set; }

        /// <summary>The shared "no colour" value.</summary>
        public static ColorData GetNull()
        {
            return new ColorData();
        }

        public virtual bool IsReflsAvailable()
        {
            return m_darrRefls != null && m_darrRefls.Length > 0;
        }

        public virtual bool IsLabAvailable()
        {
            return m_bLabSet || IsReflsAvailable();
        }

        public virtual bool IsDensityAvailable()
        {
            return m_bDensitySet || IsLabAvailable();
        }

        public virtual double[] GetRefls()
        {
            return CopyOf(m_darrRefls);
        }

        public virtual CIELABCOORD GetLab()
        {
            if (!m_bLabSet && IsReflsAvailable())
            {
                m_lab = ColorLib.ReflToCIELab(m_darrRefls, m_eIllumObs);
                m_bLabSet = true;
            }
            return m_lab;
        }

        /// <summary>Replaces the Lab value with the one computed from these reflectances.</summary>
        public virtual void SetLabFromRefls(double[] darrRefls, EIllumObs eIllumObs)
        {
            m_lab = ColorLib.ReflToCIELab(darrRefls, eIllumObs);
            m_bLabSet = true;
            m_darrSpectrumForDensities = null;
        }

        /// <summary>
        /// The densities: as given, else computed with the held status from the reflectances, or,
        /// for a colour given as Lab only, from a smooth spectrum fitted to its Lab.
        /// </summary>
        public virtual DENSITYSTRUCT_NS GetDensity()
        {
            double[] darrRefls = m_bDensitySet ? null : GetSpectrum();
            if (darrRefls == null)
            {
                return m_density;
            }
            DENSITYSTRUCT d = ColorLib.ReflToDensities(darrRefls, null, m_eDensityStatus);
            var density = new DENSITYSTRUCT_NS(d.c, d.m, d.y, d.v, d.r, d.g, d.b, d.h1, d.h2, 0, 0);
            // The densest wavelength is where the reflectance is lowest (400 nm + 10 nm a band).
            int iMin = 0;
            for (int i = 1; i < darrRefls.Length; i++)
            {
                if (darrRefls[i] < darrRefls[iMin])
                {
                    iMin = i;
                }
            }
            density.dMaxWL = 400 + 10 * iMin;
            return density;
        }

        /// <summary>
        /// The reflectances, or for a colour without them the spectrum its densities come from (see
        /// the class); null for a colour with neither reflectances nor Lab.
        /// </summary>
        internal double[] GetSpectrum()
        {
            if (IsReflsAvailable())
            {
                return m_darrRefls;
            }
            if (m_darrSpectrumForDensities == null && m_bLabSet && !m_bIsNull)
            {
                m_darrSpectrumForDensities = ColorLibIIIEx.LabToRefl(m_lab, m_eIllumObs);
            }
            return m_darrSpectrumForDensities;
        }

        /// <summary>
        /// An estimated colour (a tint or an overprint a target is made of): the Lab of the
        /// estimated spectrum, and its densities; the spectrum is not given out as reflectances.
        /// </summary>
        internal static ColorData CreateEstimate(double[] darrSpectrum, EIllumObs eIllumObs, EDensityStatus eDensityStatus,
                                                 ECalSpaceType eCalSpaceType, DeviceMeasurementCondition measurementCondition)
        {
            var colorData = new ColorData(ColorLib.ReflToCIELab(darrSpectrum, eIllumObs), eIllumObs, eDensityStatus, eCalSpaceType);
            colorData.m_darrSpectrumForDensities = CopyOf(darrSpectrum);
            colorData.ColorimetricMeasurementCondition = measurementCondition;
            colorData.DensitometricMeasurementCondition = measurementCondition;
            return colorData;
        }

        /// <summary>The density through the filter of one response.</summary>
        public virtual double GetDensity(EDensityResponse eDensityResponse)
        {
            DENSITYSTRUCT_NS density = GetDensity();
            if (eDensityResponse == EDensityResponse.Cyan || eDensityResponse == EDensityResponse.Red ||
                eDensityResponse == EDensityResponse.Dr_Cyan || eDensityResponse == EDensityResponse.EDENSITYRESPONSE_CYAN)
            {
                return density.c;
            }
            if (eDensityResponse == EDensityResponse.Magenta || eDensityResponse == EDensityResponse.Green ||
                eDensityResponse == EDensityResponse.Dr_Magenta || eDensityResponse == EDensityResponse.EDENSITYRESPONSE_MAGENTA)
            {
                return density.m;
            }
            if (eDensityResponse == EDensityResponse.Yellow || eDensityResponse == EDensityResponse.Blue ||
                eDensityResponse == EDensityResponse.Dr_Yellow || eDensityResponse == EDensityResponse.EDENSITYRESPONSE_YELLOW ||
                eDensityResponse == EDensityResponse.EYELLOW)
            {
                return density.y;
            }
            return density.v;
        }

        public virtual EIllumObs GetIllumObs()
        {
            return m_eIllumObs;
        }

        public virtual EDensityStatus GetDensityStatus()
        {
            return m_eDensityStatus;
        }

        public virtual ECalSpaceType GetCalibrationSpaceType()
        {
            return m_eCalSpaceType;
        }

        /// <summary>Whether the Lab value was given (not computed from the reflectances); for storing.</summary>
        internal bool IsLabGiven
        {
            get { return m_bLabSet && !IsReflsAvailable(); }
        }

        /// <summary>Whether densities were given (not computed from the reflectances); for storing.</summary>
        internal bool IsDensityGiven
        {
            get { return m_bDensitySet; }
        }

        internal double[] PolarizedRefls
        {
            get { return CopyOf(m_darrPolarizedRefls); }
        }

        internal bool IsNull
        {
            get { return m_bIsNull; }
        }

        /// <summary>A colour data read back from the data store.</summary>
        internal static ColorData Restore(double[] darrRefls, double[] darrPolarizedRefls, CIELABCOORD? lab, DENSITYSTRUCT_NS? density,
                                          EIllumObs eIllumObs, EDensityStatus eDensityStatus, ECalSpaceType eCalSpaceType,
                                          DeviceMeasurementCondition colorimetric, DeviceMeasurementCondition densitometric)
        {
            ColorData colorData;
            if (darrRefls != null && density.HasValue)
            {
                DENSITYSTRUCT_NS d = density.Value;
                colorData = new ColorData(darrRefls, d.v, d.c, d.m, d.y, eIllumObs, eDensityStatus, eCalSpaceType, colorimetric, densitometric);
            }
            else if (darrRefls != null)
            {
                colorData = new ColorData(darrRefls, eIllumObs, eDensityStatus, eCalSpaceType, colorimetric);
            }
            else if (lab.HasValue)
            {
                colorData = new ColorData(lab.Value, eIllumObs, eDensityStatus, eCalSpaceType);
            }
            else if (density.HasValue)
            {
                DENSITYSTRUCT_NS d = density.Value;
                colorData = new ColorData(d.v, d.c, d.m, d.y, eDensityStatus, eCalSpaceType, densitometric);
            }
            else
            {
                return GetNull();
            }
            colorData.m_darrPolarizedRefls = CopyOf(darrPolarizedRefls);
            colorData.ColorimetricMeasurementCondition = colorimetric;
            colorData.DensitometricMeasurementCondition = densitometric;
            return colorData;
        }

        public override bool Equals(object obj)
        {
            ColorData other = obj as ColorData;
            if (other == null || other.m_bIsNull != m_bIsNull)
            {
                return false;
            }
            if (m_bIsNull)
            {
                return true;
            }
            if (m_eIllumObs != other.m_eIllumObs || m_eDensityStatus != other.m_eDensityStatus ||
                m_eCalSpaceType != other.m_eCalSpaceType || !SameArray(m_darrRefls, other.m_darrRefls) ||
                IsLabAvailable() != other.IsLabAvailable() || IsDensityAvailable() != other.IsDensityAvailable())
            {
                return false;
            }
            if (IsLabAvailable())
            {
                CIELABCOORD lab = GetLab();
                CIELABCOORD otherLab = other.GetLab();
                if (lab.L != otherLab.L || lab.a != otherLab.a || lab.b != otherLab.b)
                {
                    return false;
                }
            }
            if (m_bDensitySet && other.m_bDensitySet)
            {
                DENSITYSTRUCT_NS d = m_density;
                DENSITYSTRUCT_NS o = other.m_density;
                return d.v == o.v && d.c == o.c && d.m == o.m && d.y == o.y;
            }
            return true;
        }

        public override int GetHashCode()
        {
            if (m_bIsNull)
            {
                return 0;
            }
            int hash = m_eIllumObs.GetHashCode() ^ (m_eDensityStatus.GetHashCode() << 8) ^ (m_eCalSpaceType.GetHashCode() << 16);
            if (IsLabAvailable())
            {
                CIELABCOORD lab = GetLab();
                hash ^= lab.L.GetHashCode() ^ lab.a.GetHashCode() ^ lab.b.GetHashCode();
            }
            return hash;
        }

        private static DENSITYSTRUCT_NS MakeDensity(double dVisual, double dCyan, double dMagenta, double dYellow)
        {
            DENSITYSTRUCT_NS density = new DENSITYSTRUCT_NS();
            density.v = dVisual;
            density.c = dCyan;
            density.m = dMagenta;
            density.y = dYellow;
            return density;
        }

        private static double[] CopyOf(double[] darr)
        {
            return darr == null ? null : (double[])darr.Clone();
        }

        private static bool SameArray(double[] a, double[] b)
        {
            if (a == null || b == null)
            {
                return a == b;
            }
            if (a.Length != b.Length)
            {
                return false;
            }
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
