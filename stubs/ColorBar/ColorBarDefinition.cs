// Replacement for the maker's ColorBar.ColorBarDefinition, written from this program's calls.
using System;
using System.Collections.Generic;
using ATSIICore.Inks;

namespace ColorBar
{
    /// <summary>
    /// A named colour bar: its kind, comments, patch height and standard patch width (mm), its
    /// patches (one ColorBarSegment, which may hold several strips) and its manual tracking
    /// positions.
    /// </summary>
    public class ColorBarDefinition : ICloneable, IManualTrackingPositions
    {
        private readonly string m_strName;
        private readonly EColorbarType m_eColorbarType;
        private readonly string m_strComments;
        private readonly double m_dStandardWidth;
        private readonly IApplicationTypeSettings m_applicationTypeSettings;
        private ColorBarSegment m_colorBarSegment;

        protected ColorBarDefinition()
            : this(string.Empty, EColorbarType.NormalColorBar, string.Empty, 0, 0, new ColorBarSegment(), null)
        {
        }

        public ColorBarDefinition(string strName, EColorbarType eColorbarType, string strComments, double dHeight,
                                  double dStandardWidth, ColorBarSegment colorBarSegment,
                                  IApplicationTypeSettings applicationTypeSettings)
        {
            m_strName = strName;
            m_eColorbarType = eColorbarType;
            m_strComments = strComments;
            Height = dHeight;
            m_dStandardWidth = dStandardWidth;
            m_colorBarSegment = colorBarSegment ?? new ColorBarSegment();
            m_applicationTypeSettings = applicationTypeSettings;
        }

        public virtual string Name
        {
            get { return m_strName; }
        }

        public virtual EColorbarType ColorbarType
        {
            get { return m_eColorbarType; }
        }

        /// <summary>
        /// Patch height in millimetres.
        /// </summary>
        public virtual double Height { get; set; }

        /// <summary>
        /// Width of a standard patch in millimetres.
        /// </summary>
        public virtual double StandardWidth
        {
            get { return m_dStandardWidth; }
        }

        public virtual ColorBarSegment ColorBarSegment
        {
            get { return m_colorBarSegment; }
        }

        public virtual int PatchCount
        {
            get { return m_colorBarSegment.Count; }
        }

        public virtual Patch GetPatch(int iPatchIndex)
        {
            return m_colorBarSegment.GetPatch(iPatchIndex);
        }

        /// <summary>
        /// The ink wells printed by the patch at iPatchIndex; empty when there is no such patch.
        /// </summary>
        public virtual int[] GetInkWellIndexes(int iPatchIndex)
        {
            Patch patch = GetPatch(iPatchIndex);
            return patch == null ? new int[0] : patch.GetInkwellsForPatch();
        }

        public virtual bool IsPaperPatchPresent()
        {
            foreach (Patch patch in m_colorBarSegment.Patches)
            {
                if (patch != null && patch.Type == EPatchType.Paper)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Forgets the ink key zone of every patch, so the next measurement places them again.
        /// </summary>
        public virtual void ResetPatchZones()
        {
            foreach (Patch patch in m_colorBarSegment.Patches)
            {
                if (patch != null)
                    patch.ZoneNumber = -1;
            }
        }

        /// <summary>
        /// Turns the bar end for end (as when it is printed the other way round on the sheet).
        /// </summary>
        public virtual void ReversePatches()
        {
            m_colorBarSegment.Reverse();
        }

        #region IManualTrackingPositions

        public virtual double X1Position { get; set; }
        public virtual double X2Position { get; set; }
        public virtual double Y1Position { get; set; }
        public virtual double Y2Position { get; set; }

        #endregion

        /// <summary>
        /// A deep copy: the copy has its own patches.
        /// </summary>
        public virtual object Clone()
        {
            var copy = (ColorBarDefinition)MemberwiseClone();
            copy.m_colorBarSegment = (ColorBarSegment)m_colorBarSegment.Clone();
            return copy;
        }

        /// <summary>
        /// Equal by content: a copy made by Clone equals its original while neither is changed
        /// (same name, kind, comments, sizes, tracking positions and patches, patch by patch).
        /// </summary>
        public override bool Equals(object obj)
        {
            ColorBarDefinition other = obj as ColorBarDefinition;
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            if (m_strName != other.m_strName || m_eColorbarType != other.m_eColorbarType
                || m_strComments != other.m_strComments || Height != other.Height
                || m_dStandardWidth != other.m_dStandardWidth
                || X1Position != other.X1Position || X2Position != other.X2Position
                || Y1Position != other.Y1Position || Y2Position != other.Y2Position
                || PatchCount != other.PatchCount)
                return false;
            for (int i = 0; i < PatchCount; i++)
            {
                if (!SamePatch(GetPatch(i), other.GetPatch(i)))
                    return false;
            }
            return true;
        }

        private static bool SamePatch(Patch a, Patch b)
        {
            if (a == null || b == null)
                return a == b;
            return a.GetTPatchSignature().Equals(b.GetTPatchSignature()) && a.WidthMM == b.WidthMM
                && a.HeightMM == b.HeightMM && a.Enabled == b.Enabled && a.PatchNumber == b.PatchNumber;
        }

        public override int GetHashCode()
        {
            return (m_strName ?? string.Empty).GetHashCode() ^ PatchCount;
        }

        public override string ToString()
        {
            return m_strName;
        }
    }
}
