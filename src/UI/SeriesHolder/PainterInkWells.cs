/*
 * Paints one ink-well tile of a series holder panel. The panel's weighted object supplies a
 * zero-based index that picks the ink, while on/off state is queried one-based. The background
 * turns blue only when the well is both selected and turned on. The well image is then recolored
 * with the ink's display color, or transparent when the well is off, the panel control is enabled
 * or disabled to match, and the ink well number is drawn across the top 38 pixels in a contrasting
 * text color.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using AlraLio.UI;
using AlraLio.UI.SeriesHolder.UI;
using ATSII.KeysOnOff.Logic;
using ATSIICore.Inks;
using ATSIICore;
using Util;
using AlraLio.UI.SeriesHolder;
using AlraLio.ColorEnumerations;

namespace ATSII.UI.SeriesHolder
{
    public class PainterInkWells : APainter
    {
        protected InkWellsInterface m_InkWells;
        protected MultiSelectorBusinessLogic m_InkWellSelectorLogic;
        protected Bitmap m_bmpBackGroundImage;
        protected EIllumObs m_IllumObs;
        protected ResourceManager m_ResourceManager;

        public PainterInkWells(MultiSelectorBusinessLogic inkWellSelectorLogic, InkWellsInterface inkWells, EIllumObs illumObs)
            : base()
        {
            this.m_InkWells = inkWells;
            this.m_IllumObs = illumObs;
            this.m_InkWellSelectorLogic = inkWellSelectorLogic;
            // Resources are looked up by the PainterInkWells type, so the InkwellUnit image in
            // DrawInkwell comes from this class's resource set.
            this.m_ResourceManager = new ResourceManager(typeof(PainterInkWells));
        }

        public override Type GetWeightedObjectType()
        {
            return (typeof(WeightedObjectWithIndex));
        }

        public override void DrawImpl(PanelObjectContainer poc, Graphics g)
        {
            int width = ((Control)poc).Size.Width;
            int height = ((Control)poc).Size.Height;
            // The cast assumes the panel holds a WeightedObjectWithIndex, the same type
            // GetWeightedObjectType reports.
            int index = ((WeightedObjectWithIndex)poc.GetWeightedObject()).GetIndex();

            if(this.m_InkWellSelectorLogic.IsSelected(index) && this.m_InkWells.IsTurnOn(index + 1))
            {
                g.FillRectangle(new SolidBrush(Color.Blue), 0, 0, width, height);
            }
            else
            {
                g.FillRectangle(new SolidBrush(Color.Transparent), 0, 0, width, height);
            }

            // For the first tile, index 0 reads GetAllInks()[0] while IsTurnOn is asked about well
            // 1, so on/off numbering is offset by one from the ink array.
            Ink ink = this.m_InkWells.GetAllInks()[index];
            Color colorInImage;
            Color textColor;

            if(this.m_InkWells.IsTurnOn(index + 1))
            {
                colorInImage = ColorUtility.GetDisplayColor(ink.GetInkColor());
                textColor = ColorUtil.GetBestTextColorFor(colorInImage);
                ((Control)poc).Enabled = true;
            }
            else
            {
                colorInImage = Color.Transparent;
                textColor = ColorUtil.GetBestTextColorFor(colorInImage);
                ((Control)poc).Enabled = false;
            }

            this.DrawInkwell(g, colorInImage);

            Rectangle outRect = new Rectangle(new Point(0, 0), new Size(width, 38));
            PainterUtility.PaintString(this.m_InkWells.GetInkWellNumber(ink.InkUniqueName).ToString(), textColor, outRect, EFontSize.ENORMALSIZE, g);
        }

        /// <summary>
        /// Recoloring depends on the resource image using exactly 255,255,255 for the ink area and
        /// 245,245,245 for the edge. The result is drawn at the origin without scaling.
        /// </summary>
        protected void DrawInkwell(Graphics g, Color inkColor)
        {
            // get clone of the resource image, as we are going to change the color
            Bitmap bmpInkWell = new Bitmap((Bitmap)this.m_ResourceManager.GetObject("InkwellUnit"));

            // replace the ink color in the image
            ColorUtil.ReplaceColorInBitmap(Color.FromArgb(255, 255, 255), inkColor, ref bmpInkWell);

            // replace the edge color in the image
            ColorUtil.ReplaceColorInBitmap(Color.FromArgb(245, 245, 245), Color.Transparent, ref bmpInkWell);

            g.DrawImageUnscaled(bmpInkWell, 0, 0);
        }
    }
}
