/*
 * A gray-balance version of the graph panel: it supplies gray-balance graph and ink-information
 * panels through the base factory overrides, then casts the base fields m_pnlDataGraph and
 * m_pnlInkInformation back to those types to set solid-density targets, tolerance labels and G7
 * chroma deltas. The full constructor passes all but the densities and measurement condition to
 * the base, then hands those two to the graph panel. Label changes are run through
 * SynchronizedInvokeHelper on the panel's creating thread.
 */
using System.Drawing;
using AlraLio.ColorEnumerations;
using ATSIICore;
using AlraLio.Localization;
using AlraLio.Utility;
using TargetTolerance = ATSIICore.TargetTolerance;

namespace ATSII.Graphs.UI
{
	public class PnlGraphGrayBalance : PnlGraph
	{
        public PnlGraphGrayBalance()
        {
        }

        public PnlGraphGrayBalance(string strInkName, int[] iDisplayPrintingUnits, int[] iRealPrintingUnits, Color clrInk,
            GraphModel graphModel, bool bZonesAscending, TargetTolerance.TarTol[] tarTolSolidDensities,
            GraphRange graphRange, bool bExpandArrowVisible, bool isInkNameVisible, bool isRealPantoneLive,
            bool isPantoneLiveExpired, string measurementConditionDescription,
            DeviceMeasurementCondition densMeasCondition) 
            : base(strInkName, iDisplayPrintingUnits, iRealPrintingUnits, clrInk, graphModel, bZonesAscending,
                graphRange, bExpandArrowVisible, isInkNameVisible, isRealPantoneLive, isPantoneLiveExpired,
                measurementConditionDescription)
        {
            // Runs after the base constructor, so the cast inside InitGrayBalanceGraph holds only
            // if m_pnlDataGraph was produced by CreatePnlInsightGraph below.
            InitGrayBalanceGraph(tarTolSolidDensities, densMeasCondition);
        }

		public void InitGrayBalanceGraph(TargetTolerance.TarTol[] tarTolSolidDensities,
            DeviceMeasurementCondition measurementCondition)
		{
			((PnlInsightGraphGrayBalance)m_pnlDataGraph).SetDensityTarTols(tarTolSolidDensities, measurementCondition);
		}

		protected override PnlInsightGraph CreatePnlInsightGraph()
		{
			return new PnlInsightGraphGrayBalance();
		}

        protected override PnlInsightInkInformation CreatePnlInsightInkInformation()
        {
            return new PnlInsightInkInformationGrayBalance();
        }

        /// <summary>
        /// The absolute view reuses the difference-view setup, and the target label is zero
        /// formatted with NUM_SIG_DIGITS decimals, so with that constant at 2 it reads 0.00.
        /// </summary>
        protected override void SetPanelInformationToAbsoluteView()
		{
            base.SetPanelInformationToDifferenceView();

            // Pixel positions taken from row 1 of the data graph place every tolerance label.
            const int HIGHLIGHT_ROW = 1;
            m_pnlInkInformation.SetTargetToleranceLabels(m_graphModel.ControlToleranceDelta,
                m_pnlDataGraph.GetControlToleranceMaxPixelLocY(HIGHLIGHT_ROW),
                m_pnlDataGraph.GetControlToleranceMinPixelLocY(HIGHLIGHT_ROW), m_graphModel.ActionToleranceDelta,
                m_pnlDataGraph.GetActionToleranceMaxPixelLocY(HIGHLIGHT_ROW),
                m_pnlDataGraph.GetActionToleranceMinPixelLocY(HIGHLIGHT_ROW),
                string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", 0d),
                m_pnlDataGraph.GetTargetPixelLocY(HIGHLIGHT_ROW));
            SetTargetToleranceInfo();
        }

        /// <summary>
        /// Any assigned value is ignored and the base property always receives true.
        /// </summary>
        protected override bool ShowTargetLabel
        {
            set { base.ShowTargetLabel = true; }
        }

	    public override void UpdateG7WeightedDeltaValues()
	    {
	        SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
	        {
	            var pnl = (PnlInsightInkInformationGrayBalance) m_pnlInkInformation;
	            // The first character of TintString picks the G7 delta: 2 uses HCdCh, 4 or 5
	            // HRdCh, 7 or 8 SCdCh. Any other character leaves dChVal as it was, and an empty
	            // TintString makes Substring throw.
	            switch (pnl.TintString.Substring(0, 1))
	            {
	                case "2":
	                    pnl.dChVal = Format.FormatDoubleString(G7Data.HCdCh);
	                    break;
	                case "4":
	                case "5":
	                    pnl.dChVal = Format.FormatDoubleString(G7Data.HRdCh);
	                    break;
	                case "7":
	                case "8":
	                    pnl.dChVal = Format.FormatDoubleString(G7Data.SCdCh);
	                    break;
	            }
	        });
	    }

        protected override void SetTargetToleranceInfo()
        {
            // The base labels are set first; the gray-balance labels below then overwrite or hide
            // parts of them.
            base.SetTargetToleranceInfo();

            const int HIGHLIGHT_ROW = 1;
            m_pnlInkInformation.SetTargetToleranceLabels(m_graphModel.ControlToleranceDelta,
                m_pnlDataGraph.GetControlToleranceMaxPixelLocY(HIGHLIGHT_ROW),
                m_pnlDataGraph.GetControlToleranceMinPixelLocY(HIGHLIGHT_ROW), m_graphModel.ActionToleranceDelta,
                m_pnlDataGraph.GetActionToleranceMaxPixelLocY(HIGHLIGHT_ROW),
                m_pnlDataGraph.GetActionToleranceMinPixelLocY(HIGHLIGHT_ROW),
                string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS + "}", 0d),
                m_pnlDataGraph.GetTargetPixelLocY(HIGHLIGHT_ROW));

            //set the target information that is graph model specific
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                var pnlGb = (PnlInsightInkInformationGrayBalance) m_pnlInkInformation;
                GraphModelGrayBalance gmGb = (GraphModelGrayBalance)m_graphModel;
                ResourceBundle resourceBundle = ResourceBundlePressTool.GetResourceBundlePressTool();
                string strDCh = resourceBundle.GetString("DeltaChMedian");
                pnlGb.SetNDLabel(resourceBundle.GetString("NeutralDensityAbr"));

                //Set the delta C label
                pnlGb.TargetValue = "";
                pnlGb.m_lblDCh.Text = strDCh + " ";
                pnlGb.m_lblMaxDCh.Text = resourceBundle.GetString("DeltaChMax") + " ";

                //Set G7 labels
                UpdateG7WeightedDeltaValues();
                // Density and average readouts are hidden, leaving only the neutral-density and
                // delta-chroma labels in view.
                pnlGb.SetDensityLabelsVisible(false);
                pnlGb.SetAverageValueVisible(false);
            });
        }
	}
}
