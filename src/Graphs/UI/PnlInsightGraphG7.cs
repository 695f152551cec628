/*
 * Paints numeric readouts into two key-number strips of an insight graph panel, one along the top
 * edge of the control and one along its bottom edge. For each zone, the value is rounded and
 * formatted to ATSIIConstants.NUM_SIG_DIGITS decimals and drawn over a solid fill chosen from its
 * tolerance status. The cell is outlined with the divider pen, and the text is centered in white.
 * Zone numbers come in one-based and are turned zero-based before DetermineBeginningXPixelOf is
 * called. The font is picked from the count of displayed zones each time a value is drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ATSIICore;
using AlraLio.UI;

namespace ATSII.Graphs.UI
{
	public class PnlInsightGraphG7 : PnlInsightGraph
    {
        public PnlInsightGraphG7()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Places the cell in the bottom strip: with Height 300 and KeyNumberAreaHeight 20, the
        /// rectangle runs from y 280 to 300, one zone wide.
        /// </summary>
        private void DrawNeutralDensityValue(int zoneNumber, int zoneWidth, double hrValue, ATSIICore.TargetTolerance.EToleranceStatus hrToleranceValue, Graphics g)
        {
            int startingXCord = DetermineBeginningXPixelOf(zoneNumber - 1);
            Rectangle rNeutralDensityArea =
                new Rectangle(startingXCord, Height - KeyNumberAreaHeight, zoneWidth, KeyNumberAreaHeight);
            // Rounds first and then formats with the "N" specifier and the same digit count, so
            // the text has exactly that many decimals and the culture's group separators.
            string sValue = AlraLio.Utility.Calculators.MathEx.Round(hrValue, ATSIIConstants.NUM_SIG_DIGITS)
                .ToString("N" + ATSIIConstants.NUM_SIG_DIGITS);
            // The fill goes down before the outline and the text, so both are painted on top of
            // the status colour.
            g.FillRectangle(GetBrushForToleranceStatus(hrToleranceValue), rNeutralDensityArea);
            g.DrawRectangle(DividerPen, rNeutralDensityArea);
            // The hint is set on the caller's Graphics object and stays in effect for whatever
            // that Graphics draws afterwards.
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            g.DrawString(sValue, GetFontForKeyNumberArea(), m_brKeyNumberArea, rNeutralDensityArea, CenteredStringFormat);
        }

        /// <summary>
        /// Same drawing steps as the bottom-strip readout, but the rectangle starts at y 0, so this
        /// value sits in the top strip.
        /// </summary>
        private void DrawDeltaEabValue(int zoneNumber, int zoneWidth, double deltaEabValue, ATSIICore.TargetTolerance.EToleranceStatus statusEabValue, Graphics g)
        {
            int startingXCord = DetermineBeginningXPixelOf(zoneNumber - 1);
            Rectangle rKeyNumberArea =
                new Rectangle(startingXCord, 0, zoneWidth, KeyNumberAreaHeight);
            string sValue = AlraLio.Utility.Calculators.MathEx.Round(deltaEabValue, ATSIIConstants.NUM_SIG_DIGITS)
                .ToString("N" + ATSIIConstants.NUM_SIG_DIGITS);
            g.FillRectangle(GetBrushForToleranceStatus(statusEabValue), rKeyNumberArea);
            g.DrawRectangle(DividerPen, rKeyNumberArea);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            g.DrawString(sValue, GetFontForKeyNumberArea(), m_brKeyNumberArea, rKeyNumberArea, CenteredStringFormat);
        }

        /// <summary>
        /// Only the three listed statuses have a brush. Any other enum value throws
        /// ApplicationException, so a status added to the enum stops drawing until it gets a case
        /// here.
        /// </summary>
        private Brush GetBrushForToleranceStatus(ATSIICore.TargetTolerance.EToleranceStatus eTolerance)
        {
           switch(eTolerance)
           {
                case ATSIICore.TargetTolerance.EToleranceStatus.eOK:
                    return OkStatusBrushSolid;

                case ATSIICore.TargetTolerance.EToleranceStatus.eControlOutsideTol:
                    return ControlStatusBrushSolid;

                case ATSIICore.TargetTolerance.EToleranceStatus.eActionOutsideTol:
                    return ActionStatusBrushSolid;

                default:
                    throw new ApplicationException("Invalid Tolerance Status [" + eTolerance.ToString() + "] for Gray Balance Graph");
           }         
       }

        /// <summary>
        /// The fonts are created once per panel and chosen by GetFontForKeyNumberArea; the bands
        /// run from size 20 at ten or fewer zones up to size 50 above forty.
        /// </summary>
        private readonly System.Drawing.Font m_fntDeltaEab50Zones =
            AlraLio.UI.ScalableFontFactory.CreateFont(EFontType.eArial, EFontSize.eSize50, EFontStyle.eBold);

        private readonly System.Drawing.Font m_fntDeltaEab40Zones =
            AlraLio.UI.ScalableFontFactory.CreateFont(EFontType.eArial, EFontSize.eSize40, EFontStyle.eBold);

        private readonly System.Drawing.Font m_fntDeltaEab30Zones =
            AlraLio.UI.ScalableFontFactory.CreateFont(EFontType.eArial, EFontSize.eSize36, EFontStyle.eBold);

        private readonly System.Drawing.Font m_fntDeltaEab20Zones =
            AlraLio.UI.ScalableFontFactory.CreateFont(EFontType.eArial, EFontSize.eSize28, EFontStyle.eBold);

        private readonly System.Drawing.Font m_fntDeltaEab10Zones =
            AlraLio.UI.ScalableFontFactory.CreateFont(EFontType.eArial, EFontSize.eSize20, EFontStyle.eBold);

        private readonly Brush m_brKeyNumberArea = new SolidBrush(Color.White);
        private readonly Brush m_brBlackSolid=new SolidBrush(Color.Black);
        private readonly Brush m_brDivider = new SolidBrush(Color.Blue);

        /// <summary>
        /// Picks the font by band of displayed zones: 25 zones fails the first two tests and passes
        /// "&lt;= 30", giving m_fntDeltaEab30Zones (eSize36). A count of zero or less falls into
        /// the first branch.
        /// </summary>
        private Font GetFontForKeyNumberArea()
        {
            int iNumberOfDisplayedZones = NumberOfDisplayedZones();
            if (iNumberOfDisplayedZones <= 10)
            {
                return m_fntDeltaEab10Zones;
            }
            else if (iNumberOfDisplayedZones <= 20)
            {
                return m_fntDeltaEab20Zones;
            }
            else if (iNumberOfDisplayedZones <= 30)
            {
                return m_fntDeltaEab30Zones;
            }
            else if(iNumberOfDisplayedZones<=40)
            {
                return m_fntDeltaEab40Zones;
            }
            else
            {
                return m_fntDeltaEab50Zones;
            }

        }

        /// <summary>
        /// Exposes the panel's single black brush to subclasses instead of having each create its
        /// own.
        /// </summary>
        protected Brush BlackBrush
        {
            get
            {
                 return m_brBlackSolid;
            }
        }




        #region Component Designer generated code
        /// <summary>
        /// Designer setup; it only sets a black ForeColor and the control name between the layout
        /// suspend and resume calls.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PnlInsightGraphG7
            // 
            this.ForeColor = Color.Black;
            this.Name = "PnlInsightGraphG7";
            this.ResumeLayout(false);
         }
        #endregion

        
    }
}
