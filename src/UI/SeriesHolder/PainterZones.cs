/*
 * Paints one zone column of a series holder as a vertical stack of bands, one for each selected
 * ink well that holds an ink. A band is filled with the ink's display color when the key tracker
 * reports that well number enabled for this zone, and white otherwise. Nothing is drawn when no
 * well is selected or there are no used inks. When requested, the one-based zone number is
 * printed, and a black border is drawn last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI;
using AlraLio.UI.SeriesHolder.UI;
using ATSII;
using ATSII.KeysOnOff.Logic;
using ATSIICore.Inks;
using AlraLio.UI.SeriesHolder;
using AlraLio.ColorEnumerations;
using System.Collections;
using Util;

namespace ATSII.UI.SeriesHolder
{
    public class PainterZones : APainter
    {
        protected DlgKeysOnOffBusinessLogic m_InkKeyTracker;
        protected InkWellsInterface m_InkWells;
        protected EIllumObs m_IllumObs;
        protected const int ZONENUMBERTRACKER = 5;
        protected bool m_bShowZoneNum;
        protected ArrayList m_SelectedUsedInkIndices;
        protected MultiSelectorBusinessLogic m_inkWellSelectorLogic;

        public PainterZones(DlgKeysOnOffBusinessLogic InkKeyTracker, MultiSelectorBusinessLogic inkWellSelectorLogic, InkWellsInterface inkWells, EIllumObs illumObs, bool bShowZoneNum) : base()
        {
            this.m_InkKeyTracker = InkKeyTracker;
            this.m_InkWells = inkWells;
            this.m_IllumObs = illumObs;
            this.m_bShowZoneNum = bShowZoneNum;
            this.m_inkWellSelectorLogic = inkWellSelectorLogic;
        }

        public override Type GetWeightedObjectType()
        {
            return (typeof(WeightedObjectWithIndex));
        }

        public override void DrawImpl(PanelObjectContainer poc, Graphics g)
        {
            int width = ((Control)poc).Size.Width;
            int height = ((Control)poc).Size.Height;
            int index = ((WeightedObjectWithIndex)poc.GetWeightedObject()).GetIndex();

            if(this.m_inkWellSelectorLogic.GetNumOfSelectedElements() == 0 || this.m_InkWells.GetAllUsedInks() == null ||
              this.m_InkWells.GetAllUsedInks().Length == 0)
            {
                return; // no need to paint when there's no well selected or no used ink in the wells
            }

            // Example: with height 100, four used inks and three selected wells, the divisor is
            // min(4, 3) = 3 and each band is 33 pixels. Integer division drops the remainder, so
            // the last pixel row gets no band.
            int boxHeight = height / Math.Min(this.m_InkWells.GetAllUsedInks().Length, this.m_inkWellSelectorLogic.GetNumOfSelectedElements()); // 16 is the MAX number of job zones because there're only 16 inkwells.
            int numZoneAdded = 0;
            Color textColor = Color.Black;

            // Scans well indices 0 to 15 and skips wells with no ink or not selected; numZoneAdded
            // counts the painted bands and sets where each band starts.
            for(int i = 0; i < 16; i++)
            {
                Ink currInk = this.m_InkWells.GetInkFromInkWellIndex(i);

                if(currInk != null && this.m_inkWellSelectorLogic.IsSelected(i))
                {
                    Color imageColor = ColorUtility.GetDisplayColor(currInk.GetInkColor());
                    int wellNum = this.m_InkWells.GetInkWellNumber(currInk.InkUniqueName);

                    if(this.m_InkKeyTracker.IsEnabledNumber(wellNum, index))
                    {
                        g.FillRectangle(new SolidBrush(imageColor), 0, boxHeight * numZoneAdded, width,
                                        boxHeight * (numZoneAdded + 1));
                    }
                    else
                    {
                        g.FillRectangle(new SolidBrush(Color.White), 0, boxHeight * numZoneAdded, width,
                                        boxHeight * (numZoneAdded + 1));
                    }

                    // After the loop, textColor holds the value for the last painted band, and
                    // that color is used for the zone number.
                    textColor = ColorUtil.GetBestTextColorFor(imageColor);
                    numZoneAdded++;
                }
            }

            // draw zone number on the zone if needed
            if(this.m_bShowZoneNum)
            {
                // The printed number is index + 1, so the zone at index 0 shows 1.
                PainterUtility.PaintString((index + 1).ToString(), textColor, new Rectangle(new Point(0, 0), ((Control)poc).Size),
                                         EFontSize.ELARGESIZE, g);
            }

            // draw border
            g.DrawRectangle(new Pen(Color.Black), 0, 0, width - 1, height - 1);
        }
    }
}
