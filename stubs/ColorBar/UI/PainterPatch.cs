// Replacement for the maker's ColorBar.UI.PainterPatch, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using ATSIICore;
using ATSIICore.Inks;
using AlraLio.ColorEnumerations;
using AlraLio.UI.SeriesHolder;

namespace ColorBar.UI
{
    /// <summary>
    /// Draws the patches of a colour bar shown as a series: each in the colour the job's inks are
    /// expected to print on its paper (a grey hatch when its inks are not in the ink wells).
    /// </summary>
    public class PainterPatch : APainter
    {
        private readonly InkWellsInterface m_inkWells;
        private readonly ColorData m_paperColor;
        private readonly EIllumObs m_eIllumObs;
        private readonly EDensityStatus m_eDensityStatus;
        private readonly ECalSpaceType m_eCalSpaceType;
        private readonly Dictionary<Patch, Color?> m_colors = new Dictionary<Patch, Color?>();

        public PainterPatch(InkWellsInterface inkWells, ColorData paperColor, EIllumObs illumObs, EDensityStatus densityStatus,
                            ECalSpaceType calSpaceType)
        {
            m_inkWells = inkWells;
            m_paperColor = paperColor;
            m_eIllumObs = illumObs;
            m_eDensityStatus = densityStatus;
            m_eCalSpaceType = calSpaceType;
        }

        public override Type GetWeightedObjectType()
        {
            return typeof(Patch);
        }

        public override void DrawImpl(PanelObjectContainer poc, Graphics g)
        {
            var patch = poc.GetWeightedObject() as Patch;
            if (patch == null)
                return;

            Rectangle rect = poc.ClientRectangle;
            rect.Inflate(-2, -2);
            if (rect.Width <= 0 || rect.Height <= 0)
                return;

            Color? color = GetColor(patch);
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

        private Color? GetColor(Patch patch)
        {
            Color? color;
            if (!m_colors.TryGetValue(patch, out color))
            {
                try
                {
                    color = PatchUtility.GetPatchColor(patch, m_inkWells, m_paperColor, m_eIllumObs, m_eDensityStatus, m_eCalSpaceType);
                }
                catch (ApplicationException)
                {
                    color = null;
                }
                m_colors[patch] = color;
            }
            return color;
        }
    }
}
