/*
 * Specializes the ink graph panel for G7 tint readings by pairing a plain PnlInsightGraph with a
 * PnlInsightInkInformationG7 and filling that panel's target, tolerance and delta L labels.
 * SetTargetToleranceInfo lays out the tolerance and target labels from the model and data graph,
 * then sets the localized label texts. It finishes by calling UpdateG7WeightedDeltaValues, which
 * picks the delta L value from G7Data that matches the panel's calculation name. Constructors and
 * InitGraph only pass their arguments to the base.
 */
using System;
using System.Windows.Forms;
using ATSIICore;
using AlraLio.Utility;
using AlraLio.Localization;

namespace ATSII.Graphs.UI
{
	public class PnlGraphG7Tint : PnlGraph
	{
		public PnlGraphG7Tint() : base() { }

		public PnlGraphG7Tint(String strInkName, int[] iDisplayPrintingUnits, int[] iRealPrintingUnits, System.Drawing.Color clrInk, GraphModel graphModel, Boolean bZonesAscending, GraphRange graphRange, Boolean bExpandArrowVisible, Boolean isInkNameVisible, Boolean isRealPantoneLive, Boolean isPantoneLiveExpired, string measurementConditionDescription)
			: base(strInkName, iDisplayPrintingUnits, iRealPrintingUnits, clrInk, graphModel, bZonesAscending, graphRange, bExpandArrowVisible, isInkNameVisible, isRealPantoneLive, isPantoneLiveExpired, measurementConditionDescription) { }

		public override void InitGraph(String strInkName, int[] iTintPercents, int[] iDisplayPrintingUnits, int[] iRealPrintingUnits, System.Drawing.Color clrInk, GraphModel graphModel, Boolean bZonesAscending, GraphRange graphRange, Boolean bExpandArrowVisible, Boolean isInkNameVisible, Boolean isRealPantoneLive, Boolean isPantoneLiveExpired, string measurementConditionDescription)
		{
			base.InitGraph(strInkName, iTintPercents, iDisplayPrintingUnits, iRealPrintingUnits, clrInk, graphModel, bZonesAscending, graphRange, bExpandArrowVisible, isInkNameVisible, isRealPantoneLive, isPantoneLiveExpired, measurementConditionDescription);
		}

		protected override PnlInsightGraph CreatePnlInsightGraph()
		{
			return new PnlInsightGraph();
		}

		/// <summary>
		/// The casts in UpdateG7WeightedDeltaValues and SetTargetToleranceInfo depend on this
		/// returning PnlInsightInkInformationG7.
		/// </summary>
		protected override PnlInsightInkInformation CreatePnlInsightInkInformation()
		{
			return new PnlInsightInkInformationG7();
		}

		public override void UpdateG7WeightedDeltaValues()
		{
			this.ExecuteOnCreateThread(delegate
			{
				PnlInsightInkInformationG7 pnlInformation = (PnlInsightInkInformationG7)m_pnlInkInformation;
				// Maps the calculation name to one G7Data field: HC_K to K25dL, HR_K to K50dL and
				// SC_K to K75dL; any other name, null included, leaves AverageDL as it was.
				switch (pnlInformation.CalculationName)
				{
					case "HC_K":
						pnlInformation.AverageDL = Format.FormatDoubleString(G7Data.K25dL);
						break;
					case "HR_K":
						pnlInformation.AverageDL = Format.FormatDoubleString(G7Data.K50dL);
						break;
					case "SC_K":
						pnlInformation.AverageDL = Format.FormatDoubleString(G7Data.K75dL);
						break;
				}
			});
		}

		protected override void SetTargetToleranceInfo()
		{
			base.SetTargetToleranceInfo();
			// In average mode the target label shows the model's target; otherwise it shows zero
			// formatted with NUM_SIG_DIGITS decimals, so a value of 2 would give the format {0:f2}
			// and the text 0.00. Both branches place labels using the data graph pixel positions
			// for index 1.
			if (m_graphModel.GraphMode == EGraphMode.eAverage)
			{
				m_pnlInkInformation.SetTargetToleranceLabels(
				m_graphModel.ControlToleranceDelta,
				m_pnlDataGraph.GetControlToleranceMaxPixelLocY(1),
				m_pnlDataGraph.GetControlToleranceMinPixelLocY(1),
				m_graphModel.ActionToleranceDelta,
				m_pnlDataGraph.GetActionToleranceMaxPixelLocY(1),
				m_pnlDataGraph.GetActionToleranceMinPixelLocY(1),
				m_graphModel.GetTarget(),
				m_pnlDataGraph.GetTargetPixelLocY(1));
			}
			else
			{
				m_pnlInkInformation.SetTargetToleranceLabels(
				m_graphModel.ControlToleranceDelta,
				m_pnlDataGraph.GetControlToleranceMaxPixelLocY(1),
				m_pnlDataGraph.GetControlToleranceMinPixelLocY(1),
				m_graphModel.ActionToleranceDelta,
				m_pnlDataGraph.GetActionToleranceMaxPixelLocY(1),
				m_pnlDataGraph.GetActionToleranceMinPixelLocY(1),
				String.Format("{0:f" + ATSIICore.ATSIIConstants.NUM_SIG_DIGITS + "}", 0d),
				m_pnlDataGraph.GetTargetPixelLocY(1));
			}
			this.ExecuteOnCreateThread(delegate
			{
				PnlInsightInkInformationG7 pnlInformation = (PnlInsightInkInformationG7)m_pnlInkInformation;
				GraphModelG7Tint graphModel = (GraphModelG7Tint)m_graphModel;
				// Label texts come from the press tool resource bundle; the neutral density label
				// joins its abbreviation, a space and the model target.
				ResourceBundle resourceManager = ResourceBundlePressTool.GetResourceBundlePressTool();
				pnlInformation.AverageDLLabel = resourceManager.GetString("DeltaLMedian");
				pnlInformation.MaxDLLabel = resourceManager.GetString("DeltaLMax");
				pnlInformation.NeutralDensityVisualTarget = resourceManager.GetString("NeutralDensityAbr") + " " + graphModel.GetTarget();
				// Called last, so AverageDL is filled after the label captions are set; it wraps
				// its work in its own ExecuteOnCreateThread call.
				UpdateG7WeightedDeltaValues();
			});
		}
	}
}
