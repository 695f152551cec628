using System;
using System.Drawing;
using ATSIICore;
using ATSIICore.TargetTolerance;
using AlraLio.UI.Scalable.Control;
using ColorBar;

namespace ATSII.Graphs.UI
{
	/// <summary>
	/// One graph of an attribute of an ink (or overprint): the ink information panel on the left
	/// (calculation, ink, targets and tolerances, average, status, expand arrow) and the data
	/// graph of the zones on the right. The graph manager feeds it the values its attribute
	/// generator calculates. Derived graphs create other panels through the Create methods.
	/// Highlighting the graph (while its target is being changed) highlights its ink information.
	/// </summary>
	public class PnlGraph : ScalablePanel, IHighlightable
	{
		public delegate void ExpandToggleClickedDelegate(PnlGraph pnlGraph);
		public delegate void ZoneClickedDelegate(PnlGraph pnlGraph, int iZoneNumber, double graphValue);
		public delegate void TargetClickedDelegate(PnlGraph pnlGraph);

		public event ExpandToggleClickedDelegate ExpandToggleClicked;
		public event ExpandToggleClickedDelegate ExpandDiagnosticClicked;
		public event ZoneClickedDelegate eZoneClickedDelegate;
		public event TargetClickedDelegate TargetSelected;

		/// <summary>
		/// Ink wells as one, two or three entries; -1 marks an unused one.
		/// </summary>
		private const int NUMBER_OF_PRINTING_UNITS = 3;
		private const int NO_PRINTING_UNIT = -1;

		protected readonly PnlInsightGraph m_pnlDataGraph;
		protected readonly PnlInsightInkInformation m_pnlInkInformation;
		protected GraphModel m_graphModel;

		private int[] m_iRealPrintingUnits = { NO_PRINTING_UNIT, NO_PRINTING_UNIT, NO_PRINTING_UNIT };

		#region Constructors

		/// <summary>
		/// The panels are made here through the virtual Create methods, so a derived graph finds
		/// its own panels in its constructor.
		/// </summary>
		public PnlGraph()
		{
			m_pnlInkInformation = CreatePnlInsightInkInformation();
			m_pnlDataGraph = CreatePnlInsightGraph();

			m_pnlInkInformation.Graph = this;
			m_pnlInkInformation.Location = new Point(0, 0);
			m_pnlDataGraph.Location = new Point(m_pnlInkInformation.Width, 0);

			m_pnlInkInformation.ExpandArrowClicked += OnExpandArrowClicked;
			m_pnlInkInformation.ExpandDiagnosticClicked += OnExpandDiagnosticClicked;
			m_pnlInkInformation.TargetSelected += OnTargetSelected;
			m_pnlDataGraph.eZoneClickedDelegate += OnZoneClicked;

			Controls.Add(m_pnlDataGraph);
			Controls.Add(m_pnlInkInformation);
			Size = new Size(m_pnlInkInformation.Width + m_pnlDataGraph.Width, m_pnlInkInformation.Height);
		}

		public PnlGraph(string strInkName, int[] iDisplayPrintingUnits, int[] iRealPrintingUnits, Color clrInk,
			GraphModel graphModel, bool bZonesAscending, GraphRange graphRange, bool bExpandArrowVisible,
			bool isInkNameVisible, bool isRealPantoneLive, bool isPantoneLiveExpired,
			string measurementConditionDescription)
			: this()
		{
			InitGraph(strInkName, new int[0], iDisplayPrintingUnits, iRealPrintingUnits, clrInk, graphModel,
				bZonesAscending, graphRange, bExpandArrowVisible, isInkNameVisible, isRealPantoneLive,
				isPantoneLiveExpired, measurementConditionDescription);
		}

		protected virtual PnlInsightGraph CreatePnlInsightGraph()
		{
			return new PnlInsightGraph();
		}

		protected virtual PnlInsightInkInformation CreatePnlInsightInkInformation()
		{
			return new PnlInsightInkInformation();
		}

		#endregion

		#region Set up

		/// <summary>
		/// Shows the graph of another attribute: its model, ink, ink wells (as displayed and as
		/// the job numbers them), tints and range. The values of the earlier attribute go.
		/// </summary>
		public virtual void InitGraph(string strInkName, int[] iTintPercents, int[] iDisplayPrintingUnits,
			int[] iRealPrintingUnits, Color clrInk, GraphModel graphModel, bool bZonesAscending,
			GraphRange graphRange, bool bExpandArrowVisible, bool isInkNameVisible, bool isRealPantoneLive,
			bool isPantoneLiveExpired, string measurementConditionDescription)
		{
			if (graphModel == null)
			{
				throw new ArgumentNullException("graphModel");
			}

			m_graphModel = graphModel;
			m_iRealPrintingUnits = ToPrintingUnits(iRealPrintingUnits);

			m_pnlDataGraph.SetGraphModel(graphModel);
			m_pnlDataGraph.InitKeysOn(graphModel.Zones);
			m_pnlDataGraph.ZonesAscending = bZonesAscending;
			m_pnlDataGraph.GraphRange = graphRange;

			m_pnlInkInformation.CalculationName = graphModel.Calculation;
			m_pnlInkInformation.InkName = strInkName;
			m_pnlInkInformation.InkColor = clrInk;
			m_pnlInkInformation.InkWellNumbers = ToPrintingUnits(iDisplayPrintingUnits);
			m_pnlInkInformation.TintPercents = iTintPercents ?? new int[0];
			m_pnlInkInformation.IsInkNameVisible = isInkNameVisible;
			m_pnlInkInformation.MeasurementCondition = measurementConditionDescription;
			m_pnlInkInformation.MeasurementConditionVisible = !string.IsNullOrEmpty(measurementConditionDescription);
			m_pnlInkInformation.IsExpandable = bExpandArrowVisible;
			m_pnlInkInformation.ExpandArrowVisible = bExpandArrowVisible;
			ExecuteOnCreateThread(delegate
			{
				m_pnlInkInformation.PantoneLiveLogoVisible = isRealPantoneLive;
				m_pnlInkInformation.PantoneLiveOKVisible = isRealPantoneLive && !isPantoneLiveExpired;
				m_pnlInkInformation.PantoneLiveExpiredVisible = isRealPantoneLive && isPantoneLiveExpired;
			});

			ClearValues();
			SetAverageValueVisible(false);
			SetGraphMode(graphModel.GraphMode);
		}

		private static int[] ToPrintingUnits(int[] iPrintingUnits)
		{
			int[] iUnits = { NO_PRINTING_UNIT, NO_PRINTING_UNIT, NO_PRINTING_UNIT };
			if (iPrintingUnits != null)
			{
				Array.Copy(iPrintingUnits, iUnits, Math.Min(iPrintingUnits.Length, NUMBER_OF_PRINTING_UNITS));
			}
			return iUnits;
		}

		/// <summary>
		/// The attribute this graph shows.
		/// </summary>
		public EAttributeType GraphAttribute { get; set; }

		/// <summary>
		/// The ink wells of the graph's patch, as the job numbers them (-1 when unused).
		/// </summary>
		public int IFirstPrintingUnit
		{
			get { return m_iRealPrintingUnits[0]; }
		}

		public int ISecondPrintingUnit
		{
			get { return m_iRealPrintingUnits[1]; }
		}

		public int IThirdPrintingUnit
		{
			get { return m_iRealPrintingUnits[2]; }
		}

		#endregion

		#region Values

		public virtual void AddValue(int iZone, CalculatedAttributeTraitValues calculatedValues)
		{
			m_pnlDataGraph.AddValue(iZone, calculatedValues.GetActualValues(), calculatedValues.GetDifferenceValues(),
				calculatedValues.GetEToleranceStatuses());
		}

		public void AddDud(int iZone)
		{
			m_pnlDataGraph.AddDud(iZone);
		}

		/// <summary>
		/// Empties every zone, and the status goes back to unknown.
		/// </summary>
		public void ClearValues()
		{
			m_pnlDataGraph.ResetValues();
			ResetOutOfToleranceStatus();
			ExecuteOnCreateThread(delegate { m_pnlDataGraph.Refresh(); });
		}

		public void SetDisplayedZones(int iFirstPrintedZoneNumber, int iLastPrintedZoneNumber)
		{
			m_pnlDataGraph.SetDisplayedZones(iFirstPrintedZoneNumber, iLastPrintedZoneNumber);
		}

		public void SetNoScanData(bool bShowNoScanDataInfo)
		{
			m_pnlDataGraph.SetNoScanData(bShowNoScanDataInfo);
		}

		/// <summary>
		/// A sheet's measurement is complete: the status follows the zones now shown.
		/// </summary>
		public void OnEndOfMeasurement()
		{
			m_pnlDataGraph.OnEndOfSheetLoading();
			SetToleranceStatusBasedOnGraphData();
		}

		public virtual void SetAverageValue(string averageValue)
		{
			m_pnlInkInformation.SetAverageValue(averageValue);
		}

		public virtual void SetAverageValueVisible(bool bVisible)
		{
			m_pnlInkInformation.SetAverageValueVisible(bVisible);
		}

		/// <summary>
		/// The G7 graphs show the G7 weighted values of the last summary; other graphs have none.
		/// </summary>
		public virtual void UpdateG7WeightedDeltaValues()
		{
		}

		#endregion

		#region Tolerance status

		/// <summary>
		/// The attribute generator found a zone out of tolerance (or in warning).
		/// </summary>
		public void OutOfToleranceDetected(int[] iPrintingUnits, EPatchType ePatchType, EAttributeType eAttr,
			EToleranceStatus status)
		{
			OutOfToleranceStatus = status;
		}

		/// <summary>
		/// The status shown only gets worse until it is reset.
		/// </summary>
		public EToleranceStatus OutOfToleranceStatus
		{
			set { m_pnlInkInformation.OutOfToleranceStatus = value; }
		}

		public void ResetOutOfToleranceStatus()
		{
			m_pnlInkInformation.OutOfToleranceStatus = EToleranceStatus.eUnknown;
		}

		/// <summary>
		/// The status of the worst zone shown.
		/// </summary>
		public void SetToleranceStatusBasedOnGraphData()
		{
			EToleranceStatus status = m_pnlDataGraph.GetMaxToleranceStatus();
			// No zone with a status leaves the status unknown.
			if (Enum.IsDefined(typeof(EToleranceStatus), status))
			{
				m_pnlInkInformation.OutOfToleranceStatus = status;
			}
		}

		#endregion

		#region Mode and range

		public bool NumberMode
		{
			get { return m_pnlDataGraph.NumberMode; }
			set { m_pnlDataGraph.NumberMode = value; }
		}

		/// <summary>
		/// Shows absolute values or differences from target (the model decides what a mode means).
		/// </summary>
		public virtual void SetGraphMode(EGraphMode graphMode)
		{
			if (m_graphModel == null)
			{
				return;
			}

			m_graphModel.GraphMode = graphMode;
			// As a range change (a graph may put its own target back, the best match's), before the view's set-up.
			UpdateGraphRange();
			if (m_graphModel.DifferenceMode)
			{
				SetPanelInformationToDifferenceView();
			}
			else
			{
				SetPanelInformationToAbsoluteView();
			}
			ExecuteOnCreateThread(delegate { m_pnlDataGraph.Refresh(); });
		}

		/// <summary>
		/// The graph ranges were worked out again (new targets or tolerances).
		/// </summary>
		public virtual void UpdateGraphRange()
		{
			if (m_graphModel == null)
			{
				return;
			}

			SetTargetToleranceInfo();
			ExecuteOnCreateThread(delegate { Refresh(); });
		}

		protected virtual void SetPanelInformationToAbsoluteView()
		{
			ShowTargetLabel = true;
		}

		protected virtual void SetPanelInformationToDifferenceView()
		{
			ShowTargetLabel = false;
		}

		/// <summary>
		/// Whether the ink information shows the target value.
		/// </summary>
		protected virtual bool ShowTargetLabel
		{
			set { m_pnlInkInformation.ShowTargetValue = value; }
		}

		/// <summary>
		/// Puts the target and the tolerance labels beside the lines the data graph draws for them.
		/// </summary>
		protected virtual void SetTargetToleranceInfo()
		{
			m_pnlInkInformation.TargetValue = m_graphModel.GetTarget();
			m_pnlInkInformation.SetTargetToleranceLabels(m_graphModel.ControlToleranceDelta,
				m_pnlDataGraph.GetControlToleranceMaxPixelLocY(1),
				m_pnlDataGraph.GetControlToleranceMinPixelLocY(1),
				m_graphModel.ActionToleranceDelta,
				m_pnlDataGraph.GetActionToleranceMaxPixelLocY(1),
				m_pnlDataGraph.GetActionToleranceMinPixelLocY(1),
				m_graphModel.GetTarget(),
				m_pnlDataGraph.GetTargetPixelLocY(1));
		}

		#endregion

		#region Expansion

		public void ExpandArrow(bool bExpand)
		{
			m_pnlInkInformation.ExpandArrow(bExpand);
		}

		public bool GraphArrowExpanded
		{
			get { return m_pnlInkInformation.ExpandArrowExpanded; }
		}

		#endregion

		#region Layout and events

		/// <summary>
		/// The ink information keeps its width; the data graph takes the rest.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (m_pnlInkInformation == null || m_pnlDataGraph == null)
			{
				return;
			}

			m_pnlInkInformation.SetHeight(Height);
			m_pnlDataGraph.Location = new Point(m_pnlInkInformation.Width, 0);
			m_pnlDataGraph.Size = new Size(Math.Max(0, Width - m_pnlInkInformation.Width), Height);
			if (m_graphModel != null)
			{
				UpdateGraphRange();
			}
		}

		private void OnExpandArrowClicked()
		{
			ExpandToggleClickedDelegate handler = ExpandToggleClicked;
			if (handler != null)
			{
				handler(this);
			}
		}

		private void OnExpandDiagnosticClicked()
		{
			ExpandToggleClickedDelegate handler = ExpandDiagnosticClicked;
			if (handler != null)
			{
				handler(this);
			}
		}

		private void OnTargetSelected()
		{
			TargetClickedDelegate handler = TargetSelected;
			if (handler != null)
			{
				handler(this);
			}
		}

		/// <summary>
		/// A zone of the data graph was clicked: listeners get the zone and the value shown there
		/// (0 when the zone holds none).
		/// </summary>
		private void OnZoneClicked(int iZoneNumber)
		{
			ZoneClickedDelegate handler = eZoneClickedDelegate;
			if (handler == null || m_graphModel == null || iZoneNumber < 1 || iZoneNumber > m_graphModel.Zones)
			{
				return;
			}

			double graphValue = 0;
			TGraphValue value = m_graphModel[iZoneNumber - 1];
			if (!value.IsEmpty() && !value.bDud)
			{
				graphValue = m_pnlDataGraph.GetCurrentRoundedValue(iZoneNumber);
			}
			handler(this, iZoneNumber, graphValue);
		}

		#endregion

		public bool Highlight
		{
			set { m_pnlInkInformation.Highlight = value; }
		}
	}
}
