// Part of the replacement for the maker's ColorBar.UI library: the screen colours of a colour
// bar's patches, worked out once per load for the bar views.
using System;
using System.Collections.Generic;
using System.Drawing;
using ATSIICore;
using ATSIICore.Inks;
using AlraLio.ColorEnumerations;

namespace ColorBar.UI
{
    internal class PatchColors
    {
        private readonly List<Color?> m_colors = new List<Color?>();

        /// <summary>
        /// The colour of every patch of the segment (null for a gap or a patch whose inks are not
        /// in the ink wells).
        /// </summary>
        public PatchColors(ColorBarSegment segment, InkWellsInterface inkWells, ColorData paperColor, EIllumObs illumObs)
        {
            if (segment == null)
                return;
            EDensityStatus densityStatus = paperColor != null ? paperColor.GetDensityStatus() : EDensityStatus.DEFAULT;
            ECalSpaceType calSpaceType = paperColor != null ? paperColor.GetCalibrationSpaceType() : ECalSpaceType.DEFAULT;
            foreach (Patch patch in segment.Patches)
            {
                Color? color = null;
                if (patch != null)
                {
                    try
                    {
                        color = PatchUtility.GetPatchColor(patch, inkWells, paperColor, illumObs, densityStatus, calSpaceType);
                    }
                    catch (ApplicationException)
                    {
                        color = null;
                    }
                }
                m_colors.Add(color);
            }
        }

        public int Count
        {
            get { return m_colors.Count; }
        }

        public Color? this[int iIndex]
        {
            get { return iIndex >= 0 && iIndex < m_colors.Count ? m_colors[iIndex] : null; }
        }

        /// <summary>
        /// Fills a patch rectangle: its colour, or a hatch for a patch that cannot be shown.
        /// </summary>
        public void Draw(Graphics g, Rectangle rect, int iIndex)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return;
            Color? color = this[iIndex];
            if (color.HasValue)
            {
                using (var brush = new SolidBrush(color.Value))
                    g.FillRectangle(brush, rect);
            }
            else
            {
                using (var brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal, Color.Gray, Color.White))
                    g.FillRectangle(brush, rect);
            }
        }
    }
}
