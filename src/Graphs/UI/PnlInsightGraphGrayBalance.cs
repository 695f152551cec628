/*
 * Draws the gray balance graph, zone by zone, on top of PnlInsightGraphGrayBalanceBase. DrawValue
 * handles each zone: a dud zone is drawn as a dud only. Any other zone gets the range-region step,
 * its CMY values, then the delta-L status strip and the overall status strip. Each strip takes the
 * OK brush when its zone status is eOK and the control brush otherwise. The target appears as one
 * horizontal line per zone at zero difference, and the tolerance lines are left undrawn. The
 * density reference values must be given through SetDensityTarTols before
 * GetDensityControlTolerance reads them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using AlraLio.UI;
using ATSIICore.TargetTolerance;

namespace ATSII.Graphs.UI
{
	public class PnlInsightGraphGrayBalance : PnlInsightGraphGrayBalanceBase
    {
        private const int GRAPH_RANGE_TOLERANCE_REGION_SPACER = 2;
        /// <summary>
        /// Opaque light-gray brush built in the constructor and handed out through
        /// GrayBalanceRangeRegionBrush.
        /// </summary>
        private readonly System.Drawing.SolidBrush m_brGrayBalanceRangeRegion;
        /// <summary>
        /// Holds exactly three entries once set, because SetDensityTarTols rejects any other
        /// length; only entry 0 is read here.
        /// </summary>
        private TarTol[] m_tarTolDensities;
        private DeviceMeasurementCondition _densMeasCond;

		public PnlInsightGraphGrayBalance()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            m_brGrayBalanceRangeRegion = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,System.Drawing.Color.LightGray));
		}

        protected System.Drawing.SolidBrush GrayBalanceRangeRegionBrush
        {
            get
            {
                return m_brGrayBalanceRangeRegion;
            }
        }
        /// <summary>
        /// Turns the one-based zone into a zero-based index into m_model, gets that zone's values
        /// for the current mode and passes the gray balance entry to the rounding overload.
        /// </summary>
        public override System.Single GetCurrentRoundedValue(int iZoneOneBase)
        {
            return GetCurrentRoundedValue(m_model.GetValuesForMode(m_model[iZoneOneBase - 1])[(int)TGraphValueIndex.eGrayBalanceIndex]);
        }


        /// <summary>
        /// Sets the density reference values internally.
        /// </summary>
        /// <param name="tarTolDensities"></param>
        /// <param name="densMeasCond"></param>
        public void SetDensityTarTols(TarTol[] tarTolDensities, DeviceMeasurementCondition densMeasCond)
        {
            // A null array, or one without exactly three entries, throws ArgumentException; the
            // measurement condition is stored without a check.
            if (tarTolDensities == null || tarTolDensities.Length != 3)
            {
                throw new ArgumentException("The Density TarTols must not be null and must be length of three", "tarTolDensities");
            }
            m_tarTolDensities = tarTolDensities;
            this._densMeasCond = densMeasCond;
        }
        /// <summary>
        /// Special background for the data area.
        /// </summary>
        /// <param name="g"></param>
        protected override void DrawDataBackground(Graphics g)
        {           
            // Fills only the band between the two key-number strips: with GraphHeight 300 and
            // KeyNumberAreaHeight 20 it covers y 20 for 260 pixels, leaving the top and bottom 20
            // pixels to the strips.
            g.FillRectangle(DataAreaBackgroundBrush, 0, KeyNumberAreaHeight, GraphWidth, GraphHeight - (KeyNumberAreaHeight * 2));
        }
        
        /// <summary>
        /// Override from the base to render the Gray Balance.
        /// </summary>
        /// <param name="graphValue"></param>
        /// <param name="iZoneOneBased"></param>
        /// <param name="g"></param>
        protected override void DrawValue(TGraphValue graphValue, int iZoneOneBased, Graphics g)
        { 

                // The dud check comes first, so a dud zone gets neither the range region nor
                // either status strip.
                if (graphValue.bDud)
                {
                    DrawDud(iZoneOneBased, g);
                }
                else
                {

                    // The order matters: the status strips are filled last, so they cover anything
                    // earlier steps drew in the same area.
                    DrawGraphBalanceTargetRangeRegion(iZoneOneBased, graphValue, g);

                    DrawCmyValues(iZoneOneBased, graphValue, g);
                    DrawDLStatuses(iZoneOneBased, g);
                    DrawOverallTolerance(iZoneOneBased, g);
                }
         
        }
        /// <summary>
        /// Displays the status for the Delta L
        /// </summary>
        /// <param name="zoneNumber"></param>
        /// <param name="g"></param>
        public void DrawDLStatuses(int zoneNumber, Graphics g)
        {
            // Fills the second strip, starting two pixels below MinYPixelInGraphArea(). It is
            // inset one pixel from the zone's left edge and two pixels narrower and shorter than
            // the zone, so the zone dividers stay visible.
            g.FillRectangle(GetBrushForGrayBalanceDeltaLStatus(zoneNumber), DetermineBeginningXPixelOf(zoneNumber- 1) + 1, (this.MinYPixelInGraphArea() + 2), DetermineZoneWidthOnGraph() - 2, KeyNumberAreaHeight - 2);
        }
        /// <summary>
        /// Displays the overall tolerance
        /// </summary>
        /// <param name="zoneNumber"></param>
        /// <param name="g"></param>
        private void DrawOverallTolerance(int zoneNumber, Graphics g)
        {
            // Same inset as the delta-L strip, but at y 1, so the overall status sits in the top
            // strip.
            g.FillRectangle(GetBrushForGrayBalanceStatus(zoneNumber), DetermineBeginningXPixelOf(zoneNumber - 1) + 1, (1), DetermineZoneWidthOnGraph() - 2, KeyNumberAreaHeight - 2);
        }
        /// <summary>
        /// Determines the Fill Brush for the Gray Balance Graph
        /// </summary>
        /// <param name="ZoneNumber"></param>
        /// <returns></returns>
        private Brush GetBrushForGrayBalanceStatus(int ZoneNumber)
        { 
            // Only two colours are used: eActionOutsideTol and any other non-OK status all get the
            // control brush.
            if (GetGrayBalanceStatusForZone(ZoneNumber)== EToleranceStatus.eOK)
            {
                return GetOkStatusBrush();
            }           
            else
            {
                return GetControlStatusBrush();
            }
        }
        /// <summary>
        /// Determines the Fill Brush for the gray balance Lstar row
        /// </summary>
        /// <param name="ZoneNumber"></param>
        /// <returns></returns>
        private Brush GetBrushForGrayBalanceDeltaLStatus(int ZoneNumber)
        {
            if ( GetGrayBalanceDeltaLStatusForZone(ZoneNumber) == EToleranceStatus.eOK)
            {
                return GetOkStatusBrush();
            }
            else
            {
                return GetControlStatusBrush();
            }            
        }

        private void DrawGraphBalanceTargetRangeRegion(int zoneNumber, TGraphValue value, Graphics g)
        {
            // Sorting the three channel differences makes index 0 the smallest and index 2 the
            // largest.
            List<double> sortedTol = new List<double>()
            {
               GetCMYDensityDifferenceValue(value, 0),
               GetCMYDensityDifferenceValue(value, 1),
               GetCMYDensityDifferenceValue(value,2)
            };
            sortedTol.Sort();
            // Widens the spread of the three channels by half the gap on each side. Example:
            // tolerance 0.10, measured range 0.06 and differences −0.02, 0.01, 0.04 give a gap of
            // 0.04, an upper bound of 0.06 and a lower bound of −0.04. If the measured range
            // equals max minus min, the region spans exactly the tolerance.
            double rangeDiffFromGraphTol = Math.Round((GetGrayBalanceRangeTolerance() - GetMeasuredGrayBalanceRange(value)), 2);
            double upperRange = sortedTol[2] + (rangeDiffFromGraphTol / 2);
            double lowerRange = sortedTol[0] - (rangeDiffFromGraphTol / 2);
            // Maps both bounds to pixel rows; the lower bound goes into yUpperNegative.
            int yUpperPositive = DetermineYPixelExpandedDifferenceFrom((float)(upperRange));
            int yUpperNegative = DetermineYPixelExpandedDifferenceFrom((float)(lowerRange));
        }

        private double GetGrayBalanceRangeTolerance()
        {
            // The allowed gray balance range is the model's control tolerance delta.
            return m_model.ControlToleranceDelta; 
        }

        private static double GetMeasuredGrayBalanceRange(TGraphValue value)
        {
            // Entry 0 of the difference values is taken as the measured gray balance range.
            return value.dDiffValues[0];
        }

        protected override void DrawTargetForZone(int zoneNumber, Graphics g)
        {
            // Inset one pixel at each end so the target line does not touch the zone dividers; its
            // y is the row for a difference of zero.
            int startingXPixel = DetermineBeginningXPixelOf(zoneNumber - 1) + 1;
            int endingXPixel = DetermineEndingXPixelOf(zoneNumber - 1) - 1;
            int y = DetermineYPixelExpandedDifferenceFrom(0);

            g.DrawLine(m_pnTargetLine, new Point(startingXPixel, y), new Point(endingXPixel, y));
        }


        /// <summary>
        /// Empty override, so the base class's tolerance lines are not drawn on this graph.
        /// </summary>
        protected override void DrawToleranceLines(Graphics g)
        {
        }

        private double GetDensityControlTolerance()
        {
            // Reads the first TarTol only; before SetDensityTarTols is called, m_tarTolDensities
            // is null and this throws NullReferenceException.
            return m_tarTolDensities[0].GetControlToleranceDelta(_densMeasCond);
        }

        #region Component Designer generated code
		/// <summary>
		/// Designer setup; apart from Name, every property is loaded from the class's resources
		/// through a ResourceManager.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PnlInsightGraphGrayBalance));
            this.SuspendLayout();
            // 
            // pnlInsightGraphGrayBalance
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PnlInsightGraphGrayBalance";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

        }
		#endregion
	}
}
