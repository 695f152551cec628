/*
 * Specializes the ink graph panel for best-match data. It forwards the ink information panel's
 * retarget request as an event that carries this panel, and it keeps the retarget button and
 * average delta E display in step with a GraphModelBestMatch. Each override runs the base step
 * first and then reapplies the best-match rule, so the best-match result is what stays shown. The
 * casts expect m_graphModel and m_pnlInkInformation to hold best-match types and throw
 * InvalidCastException otherwise.
 */
using System;
using System.Windows.Forms;
using ATSIICore;
using AlraLio.Utility;
using AlraLio.ColorLibIII;
using AlraLio.Localization;

namespace ATSII.Graphs.UI
{
	public class PnlGraphBestMatch : PnlGraph
	{
		public delegate void RetargettoBestMatchClickedDelegate(PnlGraphBestMatch pnlGraph);

		public event RetargettoBestMatchClickedDelegate RetargetToBestMatchSelected;

		/// <summary>
		/// Retarget starts disabled; only UpdateGraphRange, SetPanelInformationToDifferenceView or
		/// AddValue turn it on later.
		/// </summary>
		public PnlGraphBestMatch()
		{
			PnlInsightInkInformationBestMatch pnlInkInformation = (PnlInsightInkInformationBestMatch)m_pnlInkInformation;
			pnlInkInformation.RetargetToBestMatchSelected += OnRetargetToBestMatchSelected;
			pnlInkInformation.RetargetEnabled = false;
		}

		private void OnRetargetToBestMatchSelected()
		{
			// With no subscribers the click is dropped; otherwise the sender passed on is this
			// graph panel, not the inner information panel.
			if (RetargetToBestMatchSelected != null) RetargetToBestMatchSelected(this);
		}

		protected override PnlInsightInkInformation CreatePnlInsightInkInformation()
		{
			return new PnlInsightInkInformationBestMatch();
		}

		public override void SetAverageValue(String averageValue)
		{
			this.ExecuteOnCreateThread(delegate
			{
				PnlInsightInkInformationBestMatch pnlInkInformation = (PnlInsightInkInformationBestMatch)m_pnlInkInformation;
				pnlInkInformation.SetAverageDeltaEValue(averageValue);
			});
		}

		public override void SetAverageValueVisible(Boolean bVisible)
		{
			// Hide the average info always for an OK sheet
			m_pnlInkInformation.SetAverageValueVisible(bVisible && !((GraphModelBestMatch)m_graphModel).IsOkSheet());
		}

		public override void UpdateGraphRange()
		{
			base.UpdateGraphRange();

			GraphModelBestMatch graphModel = (GraphModelBestMatch)m_graphModel;

			// This is need to be done to ensure display of target value on Not OK sheet
			m_pnlInkInformation.TargetValue = graphModel.GetBestMatchOptimalDensity();

			((PnlInsightInkInformationBestMatch)m_pnlInkInformation).RetargetEnabled = graphModel.HasBestMatchData() && !graphModel.IsOkSheet();
			((PnlInsightInkInformationBestMatch)m_pnlInkInformation).SetAverageValueVisible(graphModel.HasBestMatchData() && !graphModel.IsOkSheet());
		}

		protected override void SetPanelInformationToDifferenceView()
		{
			base.SetPanelInformationToDifferenceView();

			GraphModelBestMatch graphModel = (GraphModelBestMatch)m_graphModel;

			m_pnlInkInformation.TargetValue = graphModel.GetBestMatchOptimalDensity();

			((PnlInsightInkInformationBestMatch)m_pnlInkInformation).RetargetEnabled = graphModel.HasBestMatchData() && !graphModel.IsOkSheet();
			((PnlInsightInkInformationBestMatch)m_pnlInkInformation).SetAverageValueVisible(graphModel.HasBestMatchData() && !graphModel.IsOkSheet());
		}

		public override void AddValue(int iZone, CalculatedAttributeTraitValues calculatedValues)
		{
			base.AddValue(iZone, calculatedValues);

			GraphModelBestMatch graphModel = (GraphModelBestMatch)m_graphModel;

			// The average shown is the best attainable delta E from the new values, which must be
			// CalculatedAttributeTraitValuesBestMatch; unlike UpdateGraphRange, enabling retarget
			// here depends on IsOkSheet alone.
			m_pnlInkInformation.SetAverageValue((Format.FormatDoubleString(((CalculatedAttributeTraitValuesBestMatch)calculatedValues).GetBestAttainableDeltaE())));

			((PnlInsightInkInformationBestMatch)m_pnlInkInformation).RetargetEnabled = !graphModel.IsOkSheet();
		}

		protected override Boolean ShowTargetLabel
		{
			set
			{
				// Always show the best match target label
				base.ShowTargetLabel = true;
			}
		}
	}
}
