// Replacement for the maker's ColorBar.UI.PatchIcon, written from this program's calls.
using System;
using System.Drawing;
using ATSIICore;
using ATSIICore.Inks;
using AlraLio.ColorEnumerations;

namespace ColorBar.UI
{
    /// <summary>
    /// The small picture of a patch a colour type carries: a square in the colour the patch is
    /// expected to print (grey hatch when its inks are not in the ink wells).
    /// </summary>
    public class PatchIcon
    {
        private const int ICON_SIZE = 16;

        private readonly Bitmap m_image;

        public PatchIcon(Patch patch, InkWellsInterface inkWells, ColorData paperColor, EIllumObs illumObs,
                         EDensityStatus densityStatus, ECalSpaceType calSpaceType)
        {
            m_image = new Bitmap(ICON_SIZE, ICON_SIZE);
            using (Graphics g = Graphics.FromImage(m_image))
            {
                try
                {
                    using (var brush = new SolidBrush(PatchUtility.GetPatchColor(patch, inkWells, paperColor, illumObs, densityStatus, calSpaceType)))
                        g.FillRectangle(brush, 0, 0, ICON_SIZE, ICON_SIZE);
                }
                catch (ApplicationException)
                {
                    using (var brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal, Color.Gray, Color.White))
                        g.FillRectangle(brush, 0, 0, ICON_SIZE, ICON_SIZE);
                }
                g.DrawRectangle(Pens.Black, 0, 0, ICON_SIZE - 1, ICON_SIZE - 1);
            }
        }

        internal Image Image
        {
            get { return m_image; }
        }
    }
}
