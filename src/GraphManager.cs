/*
 * Builds and manages the graph panels for one set of attribute generator tracker items, and
 * decides which of them the user sees. ReInitGraphManager drives setup in a fixed order: it
 * detaches the previous graphs, builds one shared GraphRange per attribute type and patch type,
 * takes a pooled panel for each visible item and wires it to its generator, then loads the stored
 * graph set view. Views are applied by filtering the items into a visible list, sorting that list,
 * and showing the matching panels in that order. Clicking a graph can expand it to a per-ink-well
 * view, collapse it again, or start a target modification. The static panel pool is shared by
 * every instance, so InitializeGraphs must run before any ReInitGraphManager call.
 */
namespace ATSII
{
    using ATSII.Graphs;
    using ATSII.Graphs.UI;
    using ATSII.UI;
    using ATSII.ZoneCalculationEngine;
    using ATSII.ZoneCalculationEngine.AttributeTraits;
    using ATSIICore;
    using ATSIICore.Sheets;
    using ATSIICore.Standards.G7;
    using ATSIICore.Targets;
    using ATSIICore.TargetTolerance;
    using ATSIICore.Util;
    using ColorBar;
    using Handheld;
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using AlraLio.Utility;

    public partial class GraphManager
    {
        #region Member Variables

        /// <summary>
        /// Raised with a copy of the visible graphs and the index of the graph to show first, after
        /// every view load, expand, collapse or reset.
        /// </summary>
        public event ReloadGraphsDelegate eReloadGraphs;
        public event ReloadCurrentGraphDataDelegate eReloadGraphData;
        public event UpdateNumberOfGraphsToViewDelegate UpdateNumberOfGraphsToView;
        /// <summary>
        /// Raised for every zone click on any graph, before the density-only target modification
        /// path runs.
        /// </summary>
        public event GraphZoneFiredDelegate eGraphZoneFired;
        /// <summary>
        /// Raised with true before a target modification call and with false after it, even when
        /// that call throws.
        /// </summary>
        public event TargetModificationStatusUpdateDelegate TargetModificationStatusUpdate;

        public delegate void GraphZoneFiredDelegate(int iZoneNumber, TEAttributeTypeAndTPatchSignature tattps, double graphValue);
        public delegate void ReloadCurrentGraphDataDelegate();
        public delegate void ReloadGraphsDelegate(PnlGraph[] pnlGraphs, int iCurrentIndex);
        public delegate void TargetModificationStatusUpdateDelegate(bool isModificationActive);
        public delegate void UpdateNumberOfGraphsToViewDelegate(int iGraphsToViews);

        // From Sheet Collector collection
        private System.Collections.ArrayList          m_attrGeneratorTrackerCollection;
        /// <summary>
        /// Passed into every graph model as its zone count; ReInitGraphManager rejects zero or
        /// negative values.
        /// </summary>
        private int                                   m_iNumberOfZones;
        /// <summary>
        /// Decides the starting printed zone order and is passed to each graph's InitGraph.
        /// </summary>
        private bool                                  m_bZonesAscending;
        // All Graphs
        private readonly System.Collections.Generic.List<PnlGraph>                      m_pnlGraphs;
        // The graphs the user currently sees
        private readonly System.Collections.Generic.List<PnlGraph>                      m_pnlVisibleGraphs;
        // We map the attr generators to their graphs
        private readonly System.Collections.Generic.IDictionary<AttributeGenerator, PnlGraph> m_hashAttributesToPnlGraphs;
        /// <summary>
        /// Reverse of the generator-to-graph map and filled in the same step; used to detach
        /// handlers and to find a clicked graph's measurement condition.
        /// </summary>
        private readonly System.Collections.Generic.IDictionary<PnlGraph, AttributeGenerator> _hasGraphsToAttributes;
        // Ranges Hashed By EAttributeType
        private readonly System.Collections.Generic.Dictionary<TEAttributeTypeAndEPatchType, GraphRange> m_hashAttributeTypeAndPatchTypeToGraphRange;
        // Pnl to Attr type mapping.
        private readonly System.Collections.Generic.IDictionary<PnlGraph, TEAttributeTypeAndTPatchSignature> m_hashPnlGraphToAttributeTypeAndPatchType;
        // A filtered list of the attr generators the user will see
        private readonly System.Collections.ArrayList          m_visibleAttributeGeneratorTrackerCollection;
        /// <summary>
        /// Its completion event is subscribed in ReInitGraphManager; its per-printing-unit status
        /// feeds the icons of contracted density graphs.
        /// </summary>
        private OverallOutOfToleranceTracker          m_outOfToleranceTracker;
        /// <summary>
        /// Switched between patch-first ordering for graph set views and ink-well-first ordering
        /// for expanded views before each sort.
        /// </summary>
        private readonly ComparerAttributeGeneratorTrackerCollection   m_comparer;
        /// <summary>
        /// First printing unit of the graph that was expanded, or NO_INKUNIT_CLICKED when the set
        /// view is shown; CollapseGraphs compares clicks against it and derives the reload index
        /// from it.
        /// </summary>
        private int                                   m_currentClickedGraphInkUnit;
        /// <summary>
        /// Read once from the options in the constructor and reported through
        /// UpdateNumberOfGraphsToView whenever the graph mode is switched.
        /// </summary>
        private readonly int                                   m_iNumberGraphsToView;
        /// <summary>
        /// Also passed as the diagnostic ink well argument when no ink well is being diagnosed.
        /// </summary>
        private const int                             NO_INKUNIT_CLICKED = -1;

        /// <summary>
        /// Static, so every GraphManager takes its panels from the same pool; it stays null until
        /// InitializeGraphs runs, and ReInitGraphManager calls into it without a check.
        /// </summary>
        private static   PnlGraphBucket               s_pnlGraphBucket;
        /// <summary>
        /// Chooses between expanding and collapsing when a graph's expand control is clicked.
        /// </summary>
        private bool                                  m_bIsGraphExpanded;

        /// <summary>
        /// The view and tints are kept so that collapsing, and a later ReInitGraphManager, return
        /// to the view the user last chose.
        /// </summary>
        private EGraphView                            m_eCurrentGraphSetView;
        private int[]                                 m_iCurrentTintPercentages;

        // Toggles all the functionality of graphs expandibility.
        private bool                                  m_bExpandGraphsEnabled;

        /// <summary>
        /// Current printed zone range; the constructor sets both ends to -1 and ReInitGraphManager
        /// replaces them with the full zone range.
        /// </summary>
        private int                                   m_iFirstPrintedZoneNumber;
        private int                                   m_iLastPrintedZoneNumber;

        /// <summary>
        /// Lets UpdatePrintedZones call itself again through Control.Invoke.
        /// </summary>
        private delegate void                         UpdatePrintedZonesDelegate(int iFirstPrintedZone, int iLastPrintedZone);

        private readonly PressToolDefaultsContainer                 m_defaultsContainer;
        private readonly ATSII.TarTols.TarTolsModifier              _tarTolsModifier;
        private readonly IG7AttributeFilter         _g7AttributeFilter;
        private readonly ATSIICore.Standards.G7.G7Utility _g7Utility;


        #region Sheet Average Member Variables

        /// <summary>
        /// Keyed by TColorKeyAndEAttribute with AverageCalculatedValue entries; null means every
        /// visible graph's average line is hidden.
        /// </summary>
        private System.Collections.Hashtable                 m_sheetAverageValues = null;

        #endregion Sheet Average Member Variables

        /// <summary>
        /// Looked up by a clicked graph's patch signature to find the target color passed to the
        /// tar-tol modifier.
        /// </summary>
        private System.Collections.Generic.Dictionary<TPatchSignature, TargetColor>          m_tpsToTargetColorMap;
        private IDeltaEParameters                          m_deltaEParameters;
        private IShowableAttributes                        m_showableAttributes;
        #endregion

        #region Static Init Method

        /// <summary>
        /// Creates and fills the shared panel pool on the first call; later calls leave the
        /// existing pool alone.
        /// </summary>
        public static void InitializeGraphs()
        {
            if (s_pnlGraphBucket == null)
            {
                s_pnlGraphBucket = new PnlGraphBucket();
                s_pnlGraphBucket.InitializeGraphs();
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Only defaultsContainer is checked for null; pressToolOptionsFromINIFile is read right
        /// away, so a null there fails with a NullReferenceException instead.
        /// </summary>
        public GraphManager( PressToolDefaultsContainer defaultsContainer, ATSII.TarTols.TarTolsModifier tarTolsModifier, IG7AttributeFilter g7AttributeFilter, G7Utility g7Utility, PressToolOptionsFromIniFile pressToolOptionsFromINIFile )
        {
	       if ( defaultsContainer == null )
		      throw new ArgumentNullException( "defaultsContainer" );

	       m_comparer = new ComparerAttributeGeneratorTrackerCollection();
            m_visibleAttributeGeneratorTrackerCollection = new System.Collections.ArrayList();

            m_pnlVisibleGraphs = new System.Collections.Generic.List<PnlGraph>();
            m_pnlGraphs = new System.Collections.Generic.List<PnlGraph>();
            m_hashAttributesToPnlGraphs = new System.Collections.Generic.Dictionary<AttributeGenerator, PnlGraph>();
            _hasGraphsToAttributes = new System.Collections.Generic.Dictionary<PnlGraph, AttributeGenerator>();
            m_hashAttributeTypeAndPatchTypeToGraphRange = new System.Collections.Generic.Dictionary<TEAttributeTypeAndEPatchType, GraphRange>();
            m_hashPnlGraphToAttributeTypeAndPatchType = new System.Collections.Generic.Dictionary<PnlGraph, TEAttributeTypeAndTPatchSignature>();

            m_currentClickedGraphInkUnit = NO_INKUNIT_CLICKED;

            // A new manager starts in the Density view with a single 100 percent tint, which
            // ReInitGraphManager later loads.
            m_eCurrentGraphSetView = EGraphView.Density;
            
            m_iNumberGraphsToView = pressToolOptionsFromINIFile.GetNumberOfVisibleGraphs();

            // A first tint of 100 makes the view filter take its whole-ink path instead of the
            // tint-specific one.
            m_iCurrentTintPercentages = new[] {100};

            m_bExpandGraphsEnabled = true;

            m_iFirstPrintedZoneNumber = -1;
            m_iLastPrintedZoneNumber = -1;
		
		m_defaultsContainer = defaultsContainer;
		_tarTolsModifier = tarTolsModifier;
		_g7AttributeFilter = g7AttributeFilter;
		_g7Utility = g7Utility;
        }

        /// <summary>
        /// Assigns nothing, so every collection field stays null; OnReloadGraphs checks the visible
        /// graph list for null for this reason.
        /// </summary>
        protected GraphManager( )
        {
	       
        }

        #endregion

        #region Init

        /// <summary>
        /// Same as the full overload with graphs expandable.
        /// </summary>
        public void ReInitGraphManager( System.Collections.ArrayList				attrGeneratorTrackerCollection,
                                        OverallOutOfToleranceTracker outOfToleranceTracker,
                                        int							iNumberOfZones,
                                        bool						bZonesAscending,
                                        int							iInkWellStartLocation,
                                        System.Collections.Generic.Dictionary<TPatchSignature, TargetColor> tpsToTargetColorMap,
                                        IDeltaEParameters			deltaEParameters,
                                        IShowableAttributes			showableAttributes )
        {
            ReInitGraphManager( attrGeneratorTrackerCollection,
                                outOfToleranceTracker,
                                iNumberOfZones,
                                bZonesAscending,
                                iInkWellStartLocation,
                                true,
                                tpsToTargetColorMap,
                                deltaEParameters,
                                showableAttributes );
        }

        /// <summary>
        /// Reuses the panels of the static pool for a new tracker collection and always finishes by
        /// loading the stored view; the zone count must be at least one.
        /// </summary>
        public void ReInitGraphManager( System.Collections.ArrayList				attrGeneratorTrackerCollection,
                                        OverallOutOfToleranceTracker	outOfToleranceTracker,
                                        int							iNumberOfZones,
                                        bool						bZonesAscending,
                                        int							iInkWellStartLocation,
                                        bool						bGraphsExpandable,
                                        System.Collections.Generic.Dictionary<TPatchSignature, TargetColor> tpsToTargetColorMap,
                                        IDeltaEParameters			deltaEParameters,
                                        IShowableAttributes			showableAttributes )
        {
	       if ( attrGeneratorTrackerCollection == null )
		      throw new ArgumentNullException( "attrGeneratorTrackerCollection" );

	       if ( outOfToleranceTracker == null )
		      throw new ArgumentNullException( "outOfToleranceTracker" );

	       if ( iNumberOfZones <= 0 )
		      throw new ArgumentException( "iNumberOfZones must be greater than zero", "iNumberOfZones" );


            // Resets the shared pool before the GetNext calls below take panels from it again.
            s_pnlGraphBucket.ReInitializeGraphs();

            m_outOfToleranceTracker = outOfToleranceTracker;

            // Leaves any expanded view and puts the expand arrow back on the graphs that are still
            // visible from the last setup.
            m_bIsGraphExpanded = false;
            SetGraphArrowsOfVisibleGraphs(true);
            // The graphs of the pool are set up again below: what they were joined to goes first.
            RemoveAttributeGeneratorTrackerCollectionFromListeners();

            // After the tracker's notifications complete, the out-of-tolerance icons of visible
            // graphs are recomputed with no diagnosed ink well.
            m_outOfToleranceTracker.eOutOfToleranceNotificationsComplete += new OverallOutOfToleranceTracker.OutOfToleranceNotificationsComplete(this.RefreshOutOfToleranceIconsForVisibleContractedGraphs);

            m_attrGeneratorTrackerCollection = attrGeneratorTrackerCollection;
            m_iNumberOfZones = iNumberOfZones;
            m_bZonesAscending = bZonesAscending;

            // Gates expanding, collapsing and every target modification handler.
            this.GraphsExpandable = bGraphsExpandable;

            m_tpsToTargetColorMap = tpsToTargetColorMap;

            m_deltaEParameters = deltaEParameters;
            m_showableAttributes = showableAttributes;

            // Resets the printed range to all zones, for example 1 to 24 when ascending or 24 to 1
            // when not, for 24 zones.
            InitializePrintedZones(bZonesAscending, iNumberOfZones);

            // Ranges are built for every item, visible or not, and must exist before the graphs
            // are created, because each graph's InitGraph takes its range from the dictionary by
            // the same key.
            CreateGraphRangesFromAllAttributeGeneratorTrackerCollection();
            // Computes each range from the tar-tols collected just above before any graph is given
            // that range.
            ReCalculateAllGraphRanges();
            CreateAllGraphsFromAllAttributeGeneratorTrackerCollection(iInkWellStartLocation);

		// Uses the stored view and tints, so a new sheet set keeps the view that was shown before.
		LoadGraphSetView(m_eCurrentGraphSetView, m_iCurrentTintPercentages);
        }


	/// <summary>
	/// Returns a copy, so callers can't change the manager's own list.
	/// </summary>
	public PnlGraph[] GetVisibleGraphs()
	{
		return m_pnlVisibleGraphs.ToArray();
	}

        /// <summary>
        /// Difference is the default graph mode.
        /// </summary>
        public void SetGraphsToDefaultMode()
        {
            SetGraphsToDifference();
        }

        public bool GraphsExpandable
        {
            get { return m_bExpandGraphsEnabled; }
            set { m_bExpandGraphsEnabled = value; }
        }

        #endregion Init


        #region Load New Sheet Event Handler

        /// <summary>
        /// Per-value redraws are turned off while a sheet loads; OnSheetLoadingEnded turns them
        /// back on and refreshes the visible graphs once.
        /// </summary>
        public void OnSheetLoadingBegin()
        {
            PnlInsightGraph.ReDrawGraphOnNewValue = false;
        }

        public void OnSheetLoadingEnded(int iFirstPrintedZoneNumber,
                                           int iLastPrintedZoneNumber,
                                           bool bEmptySheet,
                                           bool bLastSheetPrinted)
        {
            // IsPrintedZonesChanged also stores the new range, and it is skipped for an empty
            // sheet, so an empty sheet neither compares nor records its zone numbers.
            if (!bEmptySheet && 
                 IsPrintedZonesChanged(iFirstPrintedZoneNumber, 
                                       iLastPrintedZoneNumber))
            {
                UpdatePrintedZones(iFirstPrintedZoneNumber, 
                                   iLastPrintedZoneNumber);
            }
                //We HAVE to call this after the ud min and max are set.
                UpdateGraphsForNoScanSheet(bEmptySheet, bLastSheetPrinted);

            // The static flag is restored before the refresh below so that later values redraw
            // right away.
            PnlInsightGraph.ReDrawGraphOnNewValue = true; // restore flag

            // Only the visible graphs finish the measurement and redraw; hidden pooled graphs are
            // left until they are shown.
            lock (m_pnlVisibleGraphs)
            {
                foreach (PnlGraph visibleGraph in m_pnlVisibleGraphs)
                {
                    visibleGraph.OnEndOfMeasurement();
                    visibleGraph.Refresh();
                }
            }            
        }

        /// <summary>
        /// Applies the printed range to every pooled graph, visible or not; with no graphs it does
        /// nothing.
        /// </summary>
        public void UpdatePrintedZones(int iFirstPrintedZone,
                                          int iLastPrintedZone)
        {
            if (m_pnlGraphs.Count > 0)
            {
                PnlGraph firstGraph = m_pnlGraphs[0];
                // Control.Invoke runs this method again, synchronously, on the thread that owns
                // the first graph, and that call does the work, so this call must return without
                // doing it twice.
                if ((null != firstGraph) && firstGraph.InvokeRequired)
                {
                    firstGraph.Invoke(
                        new UpdatePrintedZonesDelegate(UpdatePrintedZones),
                        new object[] { iFirstPrintedZone,
                                       iLastPrintedZone });

                    //firstGraph is on a different thread, so call all methods through Invoke.
                    return;
                }
            }

            lock (m_pnlGraphs)
            {
                foreach (PnlGraph graph in m_pnlGraphs)
                {
                    graph.SetDisplayedZones(iFirstPrintedZone, iLastPrintedZone);
                    graph.Refresh();
                }
            }
        }
        #endregion Load New Sheet Event Handler

        #region Sheet Average 
        /// <summary>
        /// Passing null hides the average line on every visible graph.
        /// </summary>
        public void SetSheetAverageValues(System.Collections.Hashtable sheetAveragesValues)
        {
            m_sheetAverageValues = sheetAveragesValues;
            UpdateSheetAverageVisibleGraphValues();
        }
        #endregion Sheet Average 

        #region Private

        #region Update Sheet Average on Graphs

        /// <summary>
        /// Shows or hides a sheet average on each visible graph. The average is looked up by color
        /// name, color group and attribute type. A missing entry, or one whose value type is not
        /// eValue, hides the line unless the attribute is a Delta E type, which then shows DValue4.
        /// A best-match graph shows DValue4 of the Delta E attribute for the default calculation,
        /// and changes nothing when that entry is missing. Every other graph shows DValue1.
        /// </summary>
        private void UpdateSheetAverageVisibleGraphValues()
        {
            if (m_sheetAverageValues == null)
            {
                ClearSheetAverageVisibleGraphValues();
                return;
            }

            // Locks the visible graph list while it walks the parallel visible item collection by
            // index.
            lock (m_pnlVisibleGraphs)
            {
                for (int idx = 0; idx < m_visibleAttributeGeneratorTrackerCollection.Count; idx++)
                {
                    AttributeGenerator attrGen = GetAttrGeneratorByIndex(idx);
                    TColorKeyAndEAttribute tColorKeyAndEAttr = new TColorKeyAndEAttribute(new ColorKey(attrGen.ColorContainer.GetColorName(), attrGen.ColorContainer.GetColorGroupName()), attrGen.AttributeTrait.Type);
                    AverageCalculatedValue averageCalcdValue = (AverageCalculatedValue)m_sheetAverageValues[tColorKeyAndEAttr];

                    // Don't show average graph lines on Substrate or Anything else with a bad EValueType (See Bug 15514)
                    if (averageCalcdValue == null || averageCalcdValue.ActualValue.EValueType != EAverageCalculatedValueType.eValue)
                    {
                        if (averageCalcdValue != null && AttributeTracker.IsDeltaEAttributeType(tColorKeyAndEAttr.AttrType))
                        {
                            SetSheetAverageValue(attrGen, averageCalcdValue.ActualValue.DValue4);
                        }
                        else
                        {
                            ClearSheetAverageValue(attrGen);
                        }
                        continue;
                    }

                    // A best-match item with a valid average of its own still reads its shown
                    // value from the Delta E entry of the same color.
                    if (attrGen.AttributeTrait.Type == EAttributeType.eBestMatch)
                    {
                        // best match graph displays "Delta E Density"
                        tColorKeyAndEAttr = new TColorKeyAndEAttribute(
                            new ColorKey(attrGen.ColorContainer.GetColorName(), 
                                         attrGen.ColorContainer.GetColorGroupName()),
                                         AttributeTracker.GetAttributeTypeForDeltaECalculation(m_deltaEParameters.GetDefaultDeltaECalculation()));
                        
                        AverageCalculatedValue avCalcValue = (AverageCalculatedValue)m_sheetAverageValues[tColorKeyAndEAttr];
                        if (avCalcValue != null)
                        {
                            SetSheetAverageValue(attrGen, avCalcValue.ActualValue.DValue4);
                        }
                        continue;
                    }
                    
                    SetSheetAverageValue(attrGen, averageCalcdValue.ActualValue.DValue1);
                }
            }
        }

        /// <summary>
        /// Expects the generator to have a graph; GetPnlGraphByAttributeGenerator returns null
        /// otherwise, and the call on it would throw.
        /// </summary>
        private void ClearSheetAverageValue(AttributeGenerator attrGen)
        {
            PnlGraph currentPnlGraph = this.GetPnlGraphByAttributeGenerator(attrGen);
            currentPnlGraph.SetAverageValueVisible(false);
        }

        /// <summary>
        /// The value is turned into text by Format.FormatDoubleString before the line is made
        /// visible; the graph must exist, as for clearing.
        /// </summary>
        private void SetSheetAverageValue(AttributeGenerator attrGen, double calculatedValue)
        {
            PnlGraph currentPnlGraph = this.GetPnlGraphByAttributeGenerator(attrGen);
            currentPnlGraph.SetAverageValue(AlraLio.Utility.Format.FormatDoubleString(calculatedValue));
            currentPnlGraph.SetAverageValueVisible(true);
        }

        private void ClearSheetAverageVisibleGraphValues()
        {
            lock (m_pnlVisibleGraphs)
            {
                for (int idx = 0; idx < m_visibleAttributeGeneratorTrackerCollection.Count; idx++)
                {
                    AttributeGenerator attrGen = GetAttrGeneratorByIndex(idx);
                    ClearSheetAverageValue(attrGen);
                }
            }
        }

        /// <summary>
        /// Indexes the visible, already sorted item collection, not the full tracker collection.
        /// </summary>
        private AttributeGenerator GetAttrGeneratorByIndex(int index)
        {
            return (AttributeGenerator)((IAttributeGeneratorTrackerCollectionItem)m_visibleAttributeGeneratorTrackerCollection[index]).GetAttributeGenerator();
        }

        #endregion

        /// <summary>
        /// Applies Difference to the visible graphs and stores it in the defaults container, which
        /// is where new graph models and later state updates read the mode from.
        /// </summary>
        public void SetGraphsToDifference()
        {
            // Reports the configured number of graphs to view before the mode changes.
            OnUpdateNumberOfGraphsToView(m_iNumberGraphsToView);

            bool bShowGraphNumbers = m_defaultsContainer.ShowGraphValues;

            lock (m_pnlVisibleGraphs)
            {
                foreach (PnlGraph tempGraph in m_pnlVisibleGraphs)
                {
                    UpdateGraphState(tempGraph, EGraphMode.Difference, bShowGraphNumbers );
                    tempGraph.Refresh();
                }
            }

            m_defaultsContainer.GraphMode = EGraphMode.Difference;
        }


        /// <summary>
        /// Same as SetGraphsToDifference but for Actual; hidden graphs pick the mode up when a
        /// later view load shows them.
        /// </summary>
        public void SetGraphsToActual()
        {
            OnUpdateNumberOfGraphsToView(m_iNumberGraphsToView);

            bool bShowGraphNumbers = m_defaultsContainer.ShowGraphValues;

            lock (m_pnlVisibleGraphs)
            {
                foreach (PnlGraph actTempGraph in m_pnlVisibleGraphs)
                {
                    UpdateGraphState(actTempGraph, EGraphMode.Actual, bShowGraphNumbers );
                    actTempGraph.Refresh();
                }
            }

            m_defaultsContainer.GraphMode = EGraphMode.Actual;
        }

        /// <summary>
        /// Flips the stored value display flag and applies it, with the stored mode, to the visible
        /// graphs only.
        /// </summary>
        public void ToggleGraphsValues()
        {
            m_defaultsContainer.ShowGraphValues = !m_defaultsContainer.ShowGraphValues;

            lock (m_pnlVisibleGraphs)
            {
                foreach (PnlGraph tempGraph in m_pnlVisibleGraphs)
                {
                    UpdateGraphState(tempGraph, m_defaultsContainer.GraphMode, m_defaultsContainer.ShowGraphValues);
                    tempGraph.Refresh();
                }
            }
        }

        /// <summary>
        /// Ranges must be recalculated before the graphs read them, or the graphs would keep the
        /// old limits.
        /// </summary>
        public void UpdateGraphsForToleranceChange()
        {
            ReCalculateAllGraphRanges();
            UpdateAllGraphRanges();
        }

        /// <summary>
        /// Recalculates one shared range; a key with no range makes the dictionary indexer throw
        /// KeyNotFoundException.
        /// </summary>
        public virtual void ReCalculateGraphRanges(TEAttributeTypeAndEPatchType attributeTypeAndEPatchType)
        {
            lock (m_hashAttributeTypeAndPatchTypeToGraphRange)
            {
                ((GraphRange)m_hashAttributeTypeAndPatchTypeToGraphRange[attributeTypeAndEPatchType]).CalculateRanges();
            }
        }
        
        /// <summary>
        /// Pushes the shared range into one graph; a generator with no graph gives a null lookup
        /// and the call throws.
        /// </summary>
        public virtual void UpdateGraphRanges(AttributeGenerator attributeGenerator)
        {
            lock (m_hashAttributesToPnlGraphs.Values)
            {
                this.GetPnlGraphByAttributeGenerator(attributeGenerator).UpdateGraphRange();
            }
        }

        /// <summary>
        /// Returns null, rather than throwing, for a generator that was not visible when the graphs
        /// were created.
        /// </summary>
        private PnlGraph GetPnlGraphByAttributeGenerator(AttributeGenerator attributeGenerator)
        {
            lock (m_hashAttributesToPnlGraphs.Values)//checking value since can be null entry
            {
                if (!m_hashAttributesToPnlGraphs.ContainsKey(attributeGenerator))
                    return null;

                return m_hashAttributesToPnlGraphs[attributeGenerator];
            }
        }

        private bool HasPnlGraphByAttributeGenerator(AttributeGenerator attributeGenerator)
        {
            lock (m_hashAttributesToPnlGraphs.Values)
            {
                return m_hashAttributesToPnlGraphs.ContainsKey(attributeGenerator);
            }
        }


        /// <summary>
        /// Recalculates every shared range, skipping null entries, while holding the range
        /// collection's SyncRoot.
        /// </summary>
        public virtual void ReCalculateAllGraphRanges()
        {
            System.Collections.ICollection rangesArray = m_hashAttributeTypeAndPatchTypeToGraphRange.Values;

            lock (rangesArray.SyncRoot)
            {
                foreach (GraphRange graphRange in rangesArray)
                {
                    graphRange?.CalculateRanges();
                }
            }
        }

        /// <summary>
        /// Updates every pooled graph, including hidden ones, so a later view change shows current
        /// ranges.
        /// </summary>
        public virtual void UpdateAllGraphRanges()
        {
            lock (m_pnlGraphs)
            {
                foreach (PnlGraph pnlGraph in m_pnlGraphs)
                {
                    pnlGraph?.UpdateGraphRange();
                }
            }
        }

        /// <summary>
        /// Only the visible items' generators are reset; the reload event then starts the display
        /// at the first graph.
        /// </summary>
        public void ResetAllGraphs()
        {
            for (int i = 0; i < this.m_visibleAttributeGeneratorTrackerCollection.Count; i++)
            {
                ((AttributeGenerator)((IAttributeGeneratorTrackerCollectionItem)m_visibleAttributeGeneratorTrackerCollection[i]).GetAttributeGenerator()).OnColorBarReset();
            }

            OnReloadGraphs(0);
        }
        #endregion

        #region Getters

        /// <summary>
        /// Both values read through to the defaults container, so they follow the latest toggles
        /// and mode changes.
        /// </summary>
        public bool ShowGraphValues
        {
            get { return m_defaultsContainer.ShowGraphValues; }
        }

        public EGraphMode GraphMode
        {
            get { return m_defaultsContainer.GraphMode; }
        }

        public EGraphView CurrentGraphSetView
        {
            get { return m_eCurrentGraphSetView; }
        }

        // Retained for test
        public GraphView CurrentGraphView
        {
            // Builds a new GraphView on every read, using the delta E parameters set by
            // ReInitGraphManager.
            get
            {
                return new GraphView(this.m_eCurrentGraphSetView,
                                     this.m_iCurrentTintPercentages,
                                     m_deltaEParameters.GetDefaultDeltaECalculation(),
                                     this.m_showableAttributes);
            }
        }
        
        #endregion

        #region Loading Data Types to Graphs

        /// <summary>
        /// Loads the view with a single 100 percent tint.
        /// </summary>
        public void LoadGraphSetViewAndRefreshGraphs(EGraphView viewId)
        {
            LoadGraphSetViewAndRefreshGraphs(viewId, new[] { 100 });
        }

        /// <summary>
        /// Unlike LoadGraphSetView, first leaves any expanded view and resets the expand arrows of
        /// the graphs that are still visible.
        /// </summary>
        public void LoadGraphSetViewAndRefreshGraphs(EGraphView viewId, int[] iTintPercentages)
        {
            m_bIsGraphExpanded = false;
            SetGraphArrowsOfVisibleGraphs(true);

            LoadGraphSetView(viewId, iTintPercentages);
        }

        /// <summary>
        /// Drops any stored tint selection back to 100 percent before loading.
        /// </summary>
        public void LoadGraphSetView(EGraphView viewId)
        {
            m_iCurrentTintPercentages = new[] {100};
            LoadGraphSetView(viewId, m_iCurrentTintPercentages);
        }

        /// <summary>
        /// Rebuilds the visible set from scratch. The previous visible items are cleared, the items
        /// are filtered for the view, sorted patch first, mapped to their panels and shown, and
        /// given the stored mode. Icons are then recomputed with no diagnosed ink well, and the
        /// reload event starts at index 0.
        /// </summary>
        public void LoadGraphSetView(EGraphView viewId, int[] iTintPercentages)
        {
            // Store current graph set
            m_eCurrentGraphSetView = viewId;
            m_iCurrentTintPercentages = iTintPercentages;

            ClearOutCurrentVisibleGraphsAndAttributes();
            // BestMatch and Density views load solid inks only; a set view is never a diagnostic
            // view.
            FilterAttributeGeneratorTrackerCollectionBasedOn(viewId, m_iCurrentTintPercentages, LoadSolidInkOnly(viewId), false, NO_INKUNIT_CLICKED, m_deltaEParameters.GetDefaultDeltaECalculation());

            m_comparer.SetSortByPatchFirst();
            SortVisibleAttributeGeneratorsBasedOnCurrentComparer();
            UpdateVisibleGraphsBasedOnVisibleAttributeGenerators();
            UpdateStateOfVisibleGraphs();
            // [BUG13959]
            UpdateOutOfToleranceIconsForVisibleContractedGraphs(false, NO_INKUNIT_CLICKED);

            OnReloadGraphs(0);
        }

        // public for test
        public virtual void SetGraphToNoScanDataDisplayed(AttributeGenerator attributeGenerator)
        {
            lock (m_hashAttributesToPnlGraphs.Values)
            {
                // Throws if the generator has no graph, since the lookup returns null for it.
                GetPnlGraphByAttributeGenerator(attributeGenerator).SetNoScanData(true);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// The handler list is copied to a local first, so a handler removed between the check and
        /// the call can't leave a null to invoke.
        /// </summary>
        protected void OnReloadGraphs(int iIndex)
        {
            ReloadGraphsDelegate delReloadGraphs = eReloadGraphs;

            if (delReloadGraphs != null && m_pnlVisibleGraphs != null)
            {
                PnlGraph[] dispGraphs = GetVisibleGraphs(); 
                delReloadGraphs.Invoke(dispGraphs, iIndex);
            }
        }

        protected void OnReloadGraphData()
        {
            ReloadCurrentGraphDataDelegate delReloadGraphData = eReloadGraphData;

            if (delReloadGraphData != null)
            {
                delReloadGraphData.Invoke();
            }
        }

        /// <summary>
        /// Raised only when at least one handler is attached.
        /// </summary>
        protected void OnUpdateNumberOfGraphsToView(int iNumberGraphsToView)
        {
            if (UpdateNumberOfGraphsToView != null)
            {
                UpdateNumberOfGraphsToView(iNumberGraphsToView);
            }
        }

        #endregion

        #region No Scan Data Methods

        private void UpdateGraphsForNoScanSheet(bool bEmptySheet, bool bLastSheetPrinted)
        {
            // Every pooled graph gets the no-scan flag, set or cleared, from the result below.
            bool bSetNoScanData = IsNoScanSheetCondition(bEmptySheet, 
                                                         bLastSheetPrinted);

            UpdateGraphsNoScanSheet(bSetNoScanData);
        }

        private void UpdateGraphsNoScanSheet(bool bSetNoScanData)
        {
            lock (m_pnlGraphs)
            {
                foreach (PnlGraph graph in m_pnlGraphs)
                {
                    graph.SetNoScanData(bSetNoScanData);
                }
            }
        }

        /// <summary>
        /// True only for an empty sheet that was not the last one printed: empty and not last gives
        /// true, empty and last gives false.
        /// </summary>
        private static bool IsNoScanSheetCondition(bool bEmptySheet, 
                                                   bool bLastSheetPrinted)
        {
            return (bEmptySheet && (!bLastSheetPrinted));
        }

        /// <summary>
        /// Ascending zones run 1 to N; otherwise the first printed zone is N and the last is 1.
        /// </summary>
        private void InitializePrintedZones(bool bZonesAscending,
                                            int iNumberOfZones)
        {
            if (bZonesAscending)
            {
                m_iFirstPrintedZoneNumber = 1;
                m_iLastPrintedZoneNumber = iNumberOfZones;
            }
            else
            {
                m_iFirstPrintedZoneNumber = iNumberOfZones;
                m_iLastPrintedZoneNumber = 1;
            }
        }

        /// <summary>
        /// Stores the new range whenever it differs, so a second call with the same numbers returns
        /// false.
        /// </summary>
        private bool IsPrintedZonesChanged(int iFirstPrintedZoneNumber,
                                           int iLastPrintedZoneNumber)
        {
            if ((iFirstPrintedZoneNumber != m_iFirstPrintedZoneNumber) ||
                (iLastPrintedZoneNumber != m_iLastPrintedZoneNumber))
            {
                m_iFirstPrintedZoneNumber = iFirstPrintedZoneNumber;
                m_iLastPrintedZoneNumber = iLastPrintedZoneNumber;

                return true;
            }

            return false;
        }

        #endregion No Scan Data Methods

        #region Filtering and Visibility

        /// <summary>
        /// Clears only the visible lists; the pooled graphs and their maps stay intact.
        /// </summary>
        private void ClearOutCurrentVisibleGraphsAndAttributes()
        {
            m_visibleAttributeGeneratorTrackerCollection.Clear();
            m_pnlVisibleGraphs.Clear();
        }

        private static void UpdateGraphState(PnlGraph pnlGraph, EGraphMode graphMode, bool bShowGraphValues)
        {
            // The value display flag is set before the mode on each graph.
            pnlGraph.NumberMode = bShowGraphValues;
            pnlGraph.SetGraphMode(graphMode);
        }

        private static bool LoadSolidInkOnly(EGraphView view)
        {
            // Only BestMatch and Density views restrict the filter to solid inks.
            return ( view == EGraphView.BestMatch || view == EGraphView.Density );
        }

        /// <summary>
        /// Adds the G7 overprint items from the visible items, without any diagnostic filtering.
        /// </summary>
        private void FilterAttributeGeneratorTrackerCollectionForG7GrayBalance( bool bDiagnosticFilter )
        {
	        if ( m_attrGeneratorTrackerCollection == null )
		        return;

	        // Does nothing if no tracker collection has been set yet.
	        var filteredList = AttributeGeneratorFilter.FilterVisible( m_attrGeneratorTrackerCollection, true );
	    filteredList = _g7AttributeFilter.FilterOverprints( filteredList );
            AddNoDuplicateRangeToVisibleAttributeGeneratorTrackerCollectionAndPnls( filteredList, false );
		
        }

        /// <summary>
        /// Adds every visible item on the given ink well; in a diagnostic view only items that are
        /// out of tolerance or in warning are added.
        /// </summary>
        private void FilterAttributeGeneratorTrackerCollectionBasedOnInkWell( int iInkWellNumber, bool bDiagnosticFilter )
        {
	        if ( m_attrGeneratorTrackerCollection == null )
		        return;

	        var filteredList = AttributeGeneratorFilter.FilterVisible( m_attrGeneratorTrackerCollection, true );
            filteredList = AttributeGeneratorFilter.FilterBaseOnInkWells( filteredList, iInkWellNumber, bDiagnosticFilter );

            AddNoDuplicateRangeToVisibleAttributeGeneratorTrackerCollectionAndPnls( filteredList, bDiagnosticFilter );
        }


	    /// <param name="bDiagnosticView">
	    /// Whether or not we're viewing a diagnostic view.
	    /// </param>
	    /// <param name="iDiagnosticInkwell">
	    /// The number of the diagnostic view's ink (only relevant when viewing a diagnostic view.)
	    /// </param>
	    private void FilterAttributeGeneratorTrackerCollectionBasedOn(EGraphView view, int[] iTintPercentages, bool bOnlySolidInks, bool bDiagnosticView, int iDiagnosticInkwell, EDeltaECalculation deltaECalculation )
        {
	        // Starts from the visible items. G7_Full, G7_Gray and Paper each use their own filter.
	        // Any other view asks GraphSetTypeUIUtility for its attribute types and collects each
	        // type's items; the tint array must hold at least one value there, or an
	        // ArgumentNullException is thrown.
	        if ( m_attrGeneratorTrackerCollection == null )
			        return;

	        var filteredList = AttributeGeneratorFilter.FilterVisible( m_attrGeneratorTrackerCollection, true );

	        var newFilteredList = new System.Collections.Generic.List<IAttributeGeneratorTrackerCollectionItem>();

	        if (view == EGraphView.G7_Full)
	        {
		        newFilteredList = _g7AttributeFilter.Filter( filteredList );
	        }
	        else if (view == EGraphView.G7_Gray)
	        {
		        newFilteredList =_g7AttributeFilter.FilterSingle( filteredList );
	        }
	        else if (view == EGraphView.Paper)
	        {
		        newFilteredList = AttributeGeneratorFilter.FilterPaper( filteredList );
	        }
	        else
	        {
		        if ( iTintPercentages == null || iTintPercentages.Length == 0 )
			        throw new ArgumentNullException( "iTintPercentages" );

		        foreach ( EAttributeType attrType in GraphSetTypeUIUtility.GetAttributeTypesForGraphView( view, deltaECalculation, m_showableAttributes ) )
		        {
			        // A first tint of 100 filters by attribute type alone; any other first tint
			        // filters by type and the whole tint array.
			        if ( iTintPercentages[0] == 100 )
			        {
						System.Collections.Generic.List<IAttributeGeneratorTrackerCollectionItem> temporaryFilteredList;

			            // Delta E attribute types are restricted to Target patches.
			            if (AttributeTracker.IsDeltaEAttributeType(attrType))
			            {
				            temporaryFilteredList = AttributeGeneratorFilter.FilterOnAttributeType(
						        filteredList,
						        attrType,
						        bOnlySolidInks,
						        bDiagnosticView,
						        iDiagnosticInkwell,
						        EPatchType.Target );
			            }
			            else
			            {
				            temporaryFilteredList = AttributeGeneratorFilter.FilterOnAttributeType(
						        filteredList,
						        attrType,
						        bOnlySolidInks,
						        bDiagnosticView,
						        iDiagnosticInkwell );
			            }

			            // If solid-only filtering finds nothing for a type, the type's items are
			            // taken without that restriction. For example, a Density view on a sheet
			            // without solid density patches still shows its other density patches.
			            if ( bOnlySolidInks && temporaryFilteredList.Count == 0 )
			            {
				            newFilteredList.AddRange( AttributeGeneratorFilter.FilterOnAttributeType( filteredList, attrType, false, bDiagnosticView, iDiagnosticInkwell ) );
			            }
			            else
			            {
				            newFilteredList.AddRange( temporaryFilteredList );
			            }
			        }
			        else
			        {
				        newFilteredList.AddRange( AttributeGeneratorFilter.FilterOnAttributeTypeAndTint( filteredList, attrType, iTintPercentages, bOnlySolidInks, bDiagnosticView, iDiagnosticInkwell ) );
			        }
		        }
	        }

	        // Appends to the visible collection, so items added earlier, such as by the ink-well
	        // filter in an expanded view, are kept.
	        AddNoDuplicateRangeToVisibleAttributeGeneratorTrackerCollectionAndPnls( newFilteredList, false );
        }


        /// <summary>
        /// Appends each item the visible collection doesn't already hold, keeping the order given;
        /// ArrayList.Contains compares with Equals. With bDiagnostic true, only items that are out
        /// of tolerance or in warning are appended.
        /// </summary>
        private void AddNoDuplicateRangeToVisibleAttributeGeneratorTrackerCollectionAndPnls( System.Collections.ICollection coll, bool bDiagnostic )
        {
            lock (coll.SyncRoot)
            {
                foreach (IAttributeGeneratorTrackerCollectionItem attrGenItem in coll)
                {
                    if (!m_visibleAttributeGeneratorTrackerCollection.Contains(attrGenItem))
                    {
                        if (bDiagnostic)
                        {
                            if (attrGenItem.IsOutOfTolerance() || attrGenItem.IsWarning())
                                m_visibleAttributeGeneratorTrackerCollection.Add(attrGenItem);
                        }
                        else
                             m_visibleAttributeGeneratorTrackerCollection.Add(attrGenItem);
                    }
                }
            }
        }

        /// <summary>
        /// Detaches every handler that CreateAllGraphs attached, from every graph it set up (also
        /// one whose item is no longer visible).
        /// </summary>
        public void RemoveAttributeGeneratorTrackerCollectionFromListeners()
        {
            // Before the first ReInitGraphManager there is no collection and nothing is detached.
            if (m_attrGeneratorTrackerCollection == null)
                return;

            foreach (System.Collections.Generic.KeyValuePair<PnlGraph, AttributeGenerator> graph in _hasGraphsToAttributes)
            {
                PnlGraph pnlGraph = graph.Key;
                AttributeGenerator attrGen = graph.Value;
                // Removing a newly created delegate works because delegates compare equal when
                // target and method match.
                pnlGraph.ExpandToggleClicked -= new PnlGraph.ExpandToggleClickedDelegate(ExpandToggleEventFired);
                pnlGraph.ExpandDiagnosticClicked -= new PnlGraph.ExpandToggleClickedDelegate(OnExpandDiagnosticView);
                pnlGraph.eZoneClickedDelegate -= new PnlGraph.ZoneClickedDelegate(ZoneClickedEventFired);
                pnlGraph.TargetSelected -= new PnlGraph.TargetClickedDelegate(OnTargetSelectedFromGraph);

                attrGen.DudAdded -= new AttributeGenerator.DudListenerDelegate(pnlGraph.AddDud);
                attrGen.ValueAdded -= new AttributeGenerator.ValueListenerDelegate(pnlGraph.AddValue);
                attrGen.eAttributesClearedDelegate -= new AttributeGenerator.AttributesClearedDelegate(pnlGraph.ClearValues);
                attrGen.eAttributeOutofToleranceDetected -= new AttributeGenerator.AttributeOutofToleranceDetectedDelegate(pnlGraph.OutOfToleranceDetected);
            }

            // The visible lists point at the old generators' graphs, so they are emptied along
            // with the handlers.
            ClearOutCurrentVisibleGraphsAndAttributes();
        }

        #endregion Filtering and Visibility

        #region Creating Graph Ranges

        /// <summary>
        /// Builds one GraphRange per pair of attribute type and patch type over all items. The
        /// first item of a pair decides the measurement condition. Each item then adds its
        /// tar-tols, so cyan and magenta solid density items share one range with two tar-tols.
        /// Gray balance and G7 gray balance items add their density tar-tols instead of their own.
        /// </summary>
        protected void CreateGraphRangesFromAllAttributeGeneratorTrackerCollection()
        {
            lock (m_hashAttributeTypeAndPatchTypeToGraphRange)
            {
                m_hashAttributeTypeAndPatchTypeToGraphRange.Clear();

                for (int i = 0; i < m_attrGeneratorTrackerCollection.Count; i++)
                {
                    AttributeGenerator attrGen = (AttributeGenerator)((IAttributeGeneratorTrackerCollectionItem)m_attrGeneratorTrackerCollection[i]).GetAttributeGenerator();

                    TEAttributeTypeAndEPatchType attrTypeAndPatchType =
                        new TEAttributeTypeAndEPatchType(attrGen.AttributeTrait.Type,
                                                        attrGen.TPatchSignature.PatchType);

                    // Only the first item with a given key creates the range; later items add to
                    // it.
                    if ( !m_hashAttributeTypeAndPatchTypeToGraphRange.ContainsKey( attrTypeAndPatchType ) )
                    {
                        m_hashAttributeTypeAndPatchTypeToGraphRange[attrTypeAndPatchType] = new GraphRange(attrGen.MeasurementCondition);
                    }

                    if (attrGen.AttributeTrait.Type == EAttributeType.eGrayBalanceDensity)
                    {
                        AttributeTraitGrayBalance attrGrayBal = (AttributeTraitGrayBalance)attrGen.AttributeTrait;
                        TarTol[] arrDensTarTols = attrGrayBal.GetDensityTarTols();

                        AddGraphRangesFromDensityTarTols(attrTypeAndPatchType, arrDensTarTols);
                    }
                    else if ( attrGen.AttributeTrait.Type == EAttributeType.eG7GrayBalancePatches )
                    {
                        AttributeTraitG7 attrG7 = (AttributeTraitG7)attrGen.AttributeTrait;
                        TarTol[] densTarTols = attrG7.GetDensityTarTols();

                        AddGraphRangesFromDensityTarTols( attrTypeAndPatchType, densTarTols );
                    }
                    else
                    {
                        m_hashAttributeTypeAndPatchTypeToGraphRange[attrTypeAndPatchType].AddTarTol(attrGen.GetTarTol());
                    }
                }
            }
        }

	    /// <summary>
	    /// Null entries in the density tar-tol array are skipped.
	    /// </summary>
	    private void AddGraphRangesFromDensityTarTols( TEAttributeTypeAndEPatchType tEAttrTypeAndEPatchType, System.Collections.Generic.IEnumerable<TarTol> densityTarTols )
	    {
		    foreach ( TarTol densTarTol in densityTarTols )
		    {
			    if ( densTarTol == null ) continue;

			    m_hashAttributeTypeAndPatchTypeToGraphRange[tEAttrTypeAndEPatchType].AddTarTol( densTarTol );
		    }
	    }
        #endregion

        #region Creating PressGraph Pnl's

        /// <summary>
        /// Delta E attribute graphs only show differences.
        /// </summary>
        private static bool IsDifferenceOnlyGraph(EAttributeType attr)
        {
            return AttributeTracker.IsDeltaEAttributeType(attr);
        }

        /// <summary>
        /// Clears all four maps and rebuilds them for every visible item. Each attribute type gets
        /// its own graph model and panel kind from the shared pool. Each panel is then initialized,
        /// wired both ways to its generator and registered in every map. Items that are not visible
        /// get no graph, so lookups for them return null.
        /// </summary>
        protected void CreateAllGraphsFromAllAttributeGeneratorTrackerCollection(int iInkWellStartLocation)
        {
            lock (m_pnlGraphs)
            {
                m_pnlGraphs.Clear();
                m_hashAttributesToPnlGraphs.Clear();
                _hasGraphsToAttributes.Clear();
                m_hashPnlGraphToAttributeTypeAndPatchType.Clear();

                for (int i = 0; i < m_attrGeneratorTrackerCollection.Count; i++)
                {
                    // We create all the graphs for every attribute on first print for better speed
                    //	when the user changes the graph set view
                    if (((IAttributeGeneratorTrackerCollectionItem)m_attrGeneratorTrackerCollection[i]).IsVisible())
                    {
                        AttributeGenerator attrGen = (AttributeGenerator)((IAttributeGeneratorTrackerCollectionItem)m_attrGeneratorTrackerCollection[i]).GetAttributeGenerator();

                        GraphModel graphModel;
                        PnlGraph pnlGraph;

                        if (attrGen.AttributeTrait.Type == EAttributeType.eGrayBalanceDensity)
                        {
                            AttributeTraitGrayBalance attrGrayBal = (AttributeTraitGrayBalance)attrGen.AttributeTrait;
                            TarTol[] arrDensTarTols = attrGrayBal.GetDensityTarTols();

                            graphModel = new GraphModelGrayBalance(attrGen.GetTarTol(),
                                                                   arrDensTarTols,
                                                                   attrGen.AttributeTrait.ToString(),
                                                                   m_iNumberOfZones,
                                                                   m_defaultsContainer.GraphMode,
                                                                   attrGen.MeasurementCondition );
                            // InitGrayBalanceGraph is called only when the pool returned a
                            // PnlGraphGrayBalance.
                            pnlGraph = s_pnlGraphBucket.GetNextPnlGraphGrayBalance();
                            (pnlGraph as PnlGraphGrayBalance)?.InitGrayBalanceGraph(arrDensTarTols, attrGen.MeasurementCondition);
                            pnlGraph.GraphAttribute = attrGen.AttributeTrait.Type;
                        }
                        else if ( attrGen.AttributeTrait.Type == EAttributeType.eG7GrayBalancePatches )
                        {
                            EG7GrayBalancePatch gbTintType = _g7Utility.GetG7PatchType( attrGen.TPatchSignature );

                            string strTintType = _g7Utility.GetGrayTintPatchName( gbTintType );
                            AttributeTraitG7 g7Att = (AttributeTraitG7)attrGen.AttributeTrait;
                            TarTol[] densTarTols = g7Att.GetDensityTarTols();
                            TarTol[] labTarTols = g7Att.GetLabTarTols();

                            graphModel = new GraphModelG7(gbTintType, 
                                attrGen.GetTarTol(),
                                strTintType,
                                m_iNumberOfZones, m_defaultsContainer.GraphMode,
                                densTarTols,
                                attrGen.MeasurementCondition,
                                g7Att,
                                labTarTols );
                            pnlGraph = s_pnlGraphBucket.GetNextPnlGraphG7();
                            pnlGraph.GraphAttribute = attrGen.AttributeTrait.Type;
                        }
                        else if (attrGen.AttributeTrait.Type == EAttributeType.eBestMatch)
                        {
                            // A best-match graph needs the solid density generator on the same
                            // first ink well; GetSolidInkDensityAttributeGeneratorFor throws if
                            // there is none.
                            AttributeGenerator solidDensityAttributeGenerator = GetSolidInkDensityAttributeGeneratorFor(attrGen.TPatchSignature);
                            graphModel = new GraphModelBestMatch(attrGen.GetTarTol(),
                                                                 solidDensityAttributeGenerator.GetTarTol(),
                                                                 attrGen.AttributeTrait.ToString(),
                                                                 m_iNumberOfZones,
                                                                 m_defaultsContainer.GraphMode,
                                                                 attrGen.MeasurementCondition );
                            // This panel also raises a retarget request, which is handled by
                            // OnRetargetToBestMatchSelected below.
                            pnlGraph = s_pnlGraphBucket.GetNextPnlGraphBestMatch();

                            ((PnlGraphBestMatch)pnlGraph).RetargetToBestMatchSelected += new PnlGraphBestMatch.RetargettoBestMatchClickedDelegate(OnRetargetToBestMatchSelected);
                            pnlGraph.GraphAttribute = attrGen.AttributeTrait.Type;
                        }
                        else if ( attrGen.AttributeTrait.Type == EAttributeType.eNeutralTintDensity )
                        {
                            string strTintType = _g7Utility.GetNeutralTintPatchName(attrGen.TPatchSignature);
                            AttributeTraitNeutralTintDensity g7Att = (AttributeTraitNeutralTintDensity)attrGen.AttributeTrait;
                            TarTol[] labTarTols = g7Att.GetLabTarTols();

                            // Neutral tint graphs always start in Difference, whatever mode is
                            // stored.
                            graphModel = new GraphModelG7Tint(attrGen.GetTarTol(),
                                strTintType, 
                                m_iNumberOfZones,
                                EGraphMode.Difference,
                                attrGen.MeasurementCondition,
                                g7Att,
                                labTarTols );
                            pnlGraph = s_pnlGraphBucket.GetNextPnlGraphG7Tint();
                            pnlGraph.GraphAttribute = attrGen.AttributeTrait.Type;
                        }
                        else
                        {
                            string strFullName = attrGen.AttributeTrait.ToString();

                            if ( attrGen.AttributeTrait.Type == EAttributeType.eNeutralTintDensity )
                            {
                                strFullName = _g7Utility.GetNeutralTintPatchName(attrGen.TPatchSignature);
                            }

                            graphModel = new GraphModel(attrGen.GetTarTol(), 
                                                        strFullName,
                                                        m_iNumberOfZones, 
                                                        m_defaultsContainer.GraphMode,
                                                        attrGen.MeasurementCondition );

                            // Delta E graphs use the difference-only panel and are forced into
                            // Difference mode.
                            if (IsDifferenceOnlyGraph(attrGen.AttributeTrait.Type))
                            {
                                pnlGraph = s_pnlGraphBucket.GetNextPnlGraphDifferenceOnly();
                                graphModel.GraphMode = EGraphMode.Difference;
                            }
                            else
                            {
                                pnlGraph = s_pnlGraphBucket.GetNextPnlGraph();
                            }

                            pnlGraph.GraphAttribute = attrGen.AttributeTrait.Type;
                        }

                        // Turns the patch's relative ink wells into press ink well numbers; an
                        // unused ink well stays -1.
                        int iFirstInkWellNumber = DetermineInkWellNumber(iInkWellStartLocation, attrGen.TPatchSignature.IInkWell1);
                        int iSecondInkWellNumber = DetermineInkWellNumber(iInkWellStartLocation, attrGen.TPatchSignature.IInkWell2);
                        int iThirdInkWellNumber = DetermineInkWellNumber(iInkWellStartLocation, attrGen.TPatchSignature.IInkWell3);

                        // The Attribute generator kept the sheet side inkwell string on the color name (Bug13736)
                        string colorName = TargetColorNamer.RemoveSheetSideInkWellStringFromColorName(attrGen.ColorContainer.GetColorName());

                        EPatchType patchType = attrGen.TPatchSignature.PatchType;

                        // Only a non-null panel is initialized, wired and registered; an item
                        // without a panel gets no graph.
                        if (pnlGraph != null)
                        {
                            // The range key always exists here, because ranges were built for
                            // every item before graphs are created.
                            pnlGraph.InitGraph(colorName, GetTintsForGraph(attrGen),
                                new int[] { iFirstInkWellNumber, iSecondInkWellNumber, iThirdInkWellNumber },
                                new int[] { attrGen.TPatchSignature.IInkWell1, attrGen.TPatchSignature.IInkWell2, attrGen.TPatchSignature.IInkWell3 },
                                attrGen.ColorContainer.GetColor(),
                                graphModel, m_bZonesAscending,
                                m_hashAttributeTypeAndPatchTypeToGraphRange[new TEAttributeTypeAndEPatchType(attrGen.AttributeTrait.Type,
                                                                                                               attrGen.TPatchSignature.PatchType)],
                                IsExpandArrowVisible(attrGen.TPatchSignature, attrGen.AttributeTrait)
                                , IsInkNameVisible(patchType)
                                , attrGen.ColorContainer.IsRealPantoneLive()
                                , attrGen.ColorContainer.IsPantoneLiveExpired()
                                , MeasurementConditionUtility.GetDescription(attrGen.MeasurementCondition)
                                );

                            // These graph and generator handlers are the ones detached again by
                            // RemoveAttributeGeneratorTrackerCollectionFromListeners.
                            pnlGraph.ExpandToggleClicked += new PnlGraph.ExpandToggleClickedDelegate(ExpandToggleEventFired);
                            pnlGraph.ExpandDiagnosticClicked += new PnlGraph.ExpandToggleClickedDelegate(OnExpandDiagnosticView);
                            pnlGraph.eZoneClickedDelegate += new PnlGraph.ZoneClickedDelegate(ZoneClickedEventFired);
                            pnlGraph.TargetSelected += new PnlGraph.TargetClickedDelegate(OnTargetSelectedFromGraph);

                            attrGen.DudAdded += new AttributeGenerator.DudListenerDelegate(pnlGraph.AddDud);
                            attrGen.ValueAdded += new AttributeGenerator.ValueListenerDelegate(pnlGraph.AddValue);
                            attrGen.eAttributesClearedDelegate += new AttributeGenerator.AttributesClearedDelegate(pnlGraph.ClearValues);
                            attrGen.eAttributeOutofToleranceDetected += new AttributeGenerator.AttributeOutofToleranceDetectedDelegate(pnlGraph.OutOfToleranceDetected);

                            // All three maps are written together, so a graph found in one of them
                            // can be looked up in the others.
                            m_hashPnlGraphToAttributeTypeAndPatchType[pnlGraph] =
                                new TEAttributeTypeAndTPatchSignature(attrGen.AttributeTrait.Type,
                                                                        attrGen.TPatchSignature);

                            m_pnlGraphs.Add(pnlGraph);
                            m_hashAttributesToPnlGraphs[attrGen] = pnlGraph;
                            _hasGraphsToAttributes[pnlGraph] = attrGen;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Searches the visible solid density items of the signature's first ink well, returning
        /// the first one whose first ink well matches; throws if none does.
        /// </summary>
        private AttributeGenerator GetSolidInkDensityAttributeGeneratorFor(TPatchSignature patchSignature)
        {
            System.Collections.Generic.List<IAttributeGeneratorTrackerCollectionItem> filteredList =
                AttributeGeneratorFilter.FilterOnAttributeType(
                AttributeGeneratorFilter.FilterVisible(m_attrGeneratorTrackerCollection, true),
                EAttributeType.eDensity,
                true,
                false,
                patchSignature.IInkWell1,
                EPatchType.Solid);

            foreach (IAttributeGeneratorTrackerCollectionItem tempAttrGen in filteredList)
            {
                if (tempAttrGen.GetTPatchSignature().IInkWell1 == patchSignature.IInkWell1)
                {
                    return (AttributeGenerator)tempAttrGen.GetAttributeGenerator();
                }
            }

            throw new Exception($"Could not find Solid Ink Density Attribute Generator for {patchSignature}");
        }

        /// <summary>
        /// Offsets a relative ink well by the start location: start 3 maps relative 1 to 3 and
        /// relative 2 to 4, while -1 stays -1.
        /// </summary>
        private static int DetermineInkWellNumber(int iInkWellStartLocation, int iRelativeInkWell)
        {
            if (iRelativeInkWell == -1)
            {
                return -1;
            }

            return iRelativeInkWell + iInkWellStartLocation - 1;
        }

        /// <summary>
        /// LargeTint patches give their one tint, Target patches give all three, and every other
        /// patch type counts as 100 percent.
        /// </summary>
        protected static int[] GetTintsForGraph(AttributeGenerator attrGen)
        {
            if ( attrGen == null )
	            throw new ArgumentNullException( "attrGen" );

            if ( attrGen.TPatchSignature.PatchType == EPatchType.LargeTint )
            {
                return (new[] { attrGen.TPatchSignature.ITintPercent1 });
            }

            if ( attrGen.TPatchSignature.PatchType == EPatchType.Target )
            {
                return (new[] { attrGen.TPatchSignature.ITintPercent1,
                                      attrGen.TPatchSignature.ITintPercent2,
                                      attrGen.TPatchSignature.ITintPercent3 });
            }
            else
            {
                return new[] {100};
            }
        }

        #endregion

        #region More Managing Visibility

        private void SortVisibleAttributeGeneratorsBasedOnCurrentComparer()
        {
            // Uses whichever ordering was last set on the comparer, patch first or ink well first.
            m_visibleAttributeGeneratorTrackerCollection.Sort(m_comparer);
        }

        /// <summary>
        /// Hides every pooled graph, then shows and lists the graphs of the visible items in the
        /// sorted item order, so the visible graph list and the visible item collection stay
        /// index-aligned.
        /// </summary>
        private void UpdateVisibleGraphsBasedOnVisibleAttributeGenerators()
        {
            MakeAllGraphsInvisible();

            foreach (object attrGen in m_visibleAttributeGeneratorTrackerCollection)
            {
                PnlGraph visibleGraph = GetPnlGraphByAttributeGenerator((AttributeGenerator)((IAttributeGeneratorTrackerCollectionItem)attrGen).GetAttributeGenerator());
                // A local copy is captured by the anonymous delegate.
                PnlGraph graph = visibleGraph;

                // The visibility change goes through SynchronizedInvokeHelper with the graph as
                // its target control.
                SynchronizedInvokeHelper.ExecuteOnCreateThread( visibleGraph,
                                             delegate
                                             {
                                                 graph.Visible = true;
                                             });
                m_pnlVisibleGraphs.Add(visibleGraph);
            }

            // Update the Sheet Average value and visibility for visible graphs 
            UpdateSheetAverageVisibleGraphValues();
        }

        /// <summary>
        /// Every pooled graph is hidden, including those that were never shown.
        /// </summary>
        private void MakeAllGraphsInvisible()
        {
            lock (m_pnlGraphs)
            {
                foreach (PnlGraph graph in m_pnlGraphs)
                {
                    PnlGraph graphCopy = graph;

                    SynchronizedInvokeHelper.ExecuteOnCreateThread( graphCopy,
                                                 delegate
                                                 {
                                                     graphCopy.Visible = false;
                                                 });
                }
            }
        }

        /// <summary>
        /// Applies the stored mode and value display flag to the visible graphs.
        /// </summary>
        protected void UpdateStateOfVisibleGraphs()
        {
            lock (m_pnlVisibleGraphs)
            {
                foreach (PnlGraph visibleGraph in m_pnlVisibleGraphs)
                {
                    UpdateGraphState(visibleGraph, m_defaultsContainer.GraphMode, m_defaultsContainer.ShowGraphValues);
                }
            }
        }

        /// <summary>
        /// Applies the given mode and display flag to the visible graphs without storing them.
        /// </summary>
        protected void SetModeOfVisibleGraphs(EGraphMode graphMode, bool bShowNumbers)
        {
            lock (m_pnlVisibleGraphs)
            {
                foreach (PnlGraph visibleGraph in m_pnlVisibleGraphs)
                {
                    UpdateGraphState(visibleGraph, graphMode, bShowNumbers);
                }
            }
        }

        #endregion

        #region PnlGraph Event Handling

        protected static bool IsExpandArrowVisible(TPatchSignature tps, AttributeTrait attrTrait)
        {
            // The arrow depends only on the patch type: sheet side ink well patches get none,
            // every other type gets one.
            return ((tps.PatchType == EPatchType.SheetSideInkWell)
                    ? false 
                    : true);
        }

        /// <summary>
        /// A paper graph has no ink to name.
        /// </summary>
        protected static bool IsInkNameVisible(EPatchType patchType)
        {
            return patchType != EPatchType.Paper;
        }

        /// <summary>
        /// Every zone click is reported to eGraphZoneFired; only density graphs go on to the
        /// ink-key target modification. The graph must be registered in the attribute map, or the
        /// lookup throws.
        /// </summary>
        private void ZoneClickedEventFired(PnlGraph pnlGraph, int iZoneNumber, double graphValue)
        {
             TEAttributeTypeAndTPatchSignature attrTypeAndPS = (TEAttributeTypeAndTPatchSignature)m_hashPnlGraphToAttributeTypeAndPatchType[pnlGraph];
             if (eGraphZoneFired != null)
                    eGraphZoneFired(iZoneNumber, attrTypeAndPS, graphValue);

            if (attrTypeAndPS.m_EAttributeType == EAttributeType.eDensity)
            {
                SelectTargetForKey(pnlGraph, iZoneNumber, graphValue);
            }
        }

        private void SelectTargetForKey(PnlGraph pnlGraph, int iZoneNumber, double graphValue)
        {
            // Target modification is allowed only while graphs are expandable.
            if (!GraphsExpandable) return;

            TEAttributeTypeAndTPatchSignature attrTypeAndPS = (TEAttributeTypeAndTPatchSignature)m_hashPnlGraphToAttributeTypeAndPatchType[pnlGraph];
            // The patch signature must be in the target color map, or the lookup throws before any
            // status update is raised.
            TargetColor targColor = (TargetColor)m_tpsToTargetColorMap[attrTypeAndPS.m_TPS];

            // The status is raised true before the modifier runs and false in the finally block,
            // even if the modifier throws.
            FireTargetModificationStatusUpdate(true);
            try
            {
                _tarTolsModifier.ModifyTarTolForInkKey(
                    targColor.ColorName, 
                    targColor.ColorGroupName, 
                    attrTypeAndPS.m_EAttributeType, 
                    pnlGraph,
                    targColor.StandardType, 
                    _hasGraphsToAttributes[pnlGraph].MeasurementCondition,
                    iZoneNumber );
            }
            finally
            {
                FireTargetModificationStatusUpdate(false);
            }
        }

        /// <summary>
        /// Same flow as the ink-key path, but modifies the target for the whole graph rather than
        /// for one zone.
        /// </summary>
        private void OnTargetSelectedFromGraph(PnlGraph pnlGraph)
        {
            if (!GraphsExpandable) return;

            TEAttributeTypeAndTPatchSignature attrTypeAndPS = (TEAttributeTypeAndTPatchSignature)m_hashPnlGraphToAttributeTypeAndPatchType[pnlGraph];
            TargetColor targColor = (TargetColor)m_tpsToTargetColorMap[attrTypeAndPS.m_TPS];

            FireTargetModificationStatusUpdate(true);
            try
            {
                _tarTolsModifier.Modify(targColor.ColorName, targColor.ColorGroupName, attrTypeAndPS.m_EAttributeType, pnlGraph,
                                                 targColor.StandardType, _hasGraphsToAttributes[pnlGraph].MeasurementCondition);
            }
            finally
            {
                FireTargetModificationStatusUpdate(false);
            }
        }

        
        /// <summary>
        /// Same flow again, with the tar-tol modifier's best-match call.
        /// </summary>
        private void OnRetargetToBestMatchSelected( PnlGraphBestMatch pnlGraph )
        {
            if (!GraphsExpandable) return;

            TEAttributeTypeAndTPatchSignature attrTypeAndPS = (TEAttributeTypeAndTPatchSignature)m_hashPnlGraphToAttributeTypeAndPatchType[pnlGraph];
            TargetColor targColor = (TargetColor)m_tpsToTargetColorMap[attrTypeAndPS.m_TPS];

            FireTargetModificationStatusUpdate(true);

            try
            {
                _tarTolsModifier.ModifyTarTolForBestMatch(
                    targColor.ColorName, 
                    targColor.ColorGroupName, 
                    attrTypeAndPS.m_EAttributeType, 
                    pnlGraph,
                    targColor.StandardType, 
                    _hasGraphsToAttributes[pnlGraph].MeasurementCondition );
            }
            finally
            {
                FireTargetModificationStatusUpdate(false);
            }
        }

        private void FireTargetModificationStatusUpdate(bool isModificationActive)
        {
            if (TargetModificationStatusUpdate != null)
                TargetModificationStatusUpdate(isModificationActive);
        }

        #endregion

        #region Graphs Expandable

        /// <summary>
        /// A graph can expand only while expansion is enabled and its first printing unit isn't -1,
        /// which IsPaperClicked treats as paper.
        /// </summary>
        private bool IsGraphExpandable(int i1StPrintingUnit)
        {
            if (!GraphsExpandable)
            {
                return false;
            }

            if (IsPaperClicked(i1StPrintingUnit))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The first click shows a diagnostic expanded view, in which only out-of-tolerance or
        /// warning items of that ink well are added. The density graph of the diagnosed ink well
        /// then keeps its own status instead of the tracker's. A second click collapses or
        /// switches, as in CollapseGraphs.
        /// </summary>
        private void OnExpandDiagnosticView( PnlGraph pnlGraph )
        {
            if ( !IsGraphExpandable( pnlGraph.IFirstPrintingUnit ) )
                return;

            if ( !m_bIsGraphExpanded )
            {
                LoadExpandedView( pnlGraph, true );
                m_bIsGraphExpanded = true;

                UpdateOutOfToleranceIconsForVisibleContractedGraphs(true, pnlGraph.IFirstPrintingUnit);
            }
            else
            {
                CollapseGraphs( pnlGraph.IFirstPrintingUnit, pnlGraph.ISecondPrintingUnit, pnlGraph.IThirdPrintingUnit, pnlGraph, true );
                UpdateOutOfToleranceIconsForVisibleContractedGraphs( false, pnlGraph.IFirstPrintingUnit );
            }
        }

        private void ExpandToggleEventFired(PnlGraph pnlGraph)
        {
            if (!IsGraphExpandable(pnlGraph.IFirstPrintingUnit))
            {
                return;
            }

            // Expands on the first click; otherwise collapses or switches to another ink well.
            if (!m_bIsGraphExpanded)
            {
                LoadExpandedView(pnlGraph, false);
                m_bIsGraphExpanded = true;
            }
            else
            {
                CollapseGraphs(pnlGraph.IFirstPrintingUnit, pnlGraph.ISecondPrintingUnit, pnlGraph.IThirdPrintingUnit, pnlGraph, false);
            }

            UpdateOutOfToleranceIconsForVisibleContractedGraphs(false, pnlGraph.IFirstPrintingUnit);
        }

        // We either collapse this graph back into its graph set view or load an entirely new view.
        private void CollapseGraphs(int i1stPrintingUnit, int i2ndPrintingUnit, int i3rdPrintingUnit, PnlGraph pnlGraph, bool bDiagnosticView)
        {
            // Switches the expansion to a different single-ink graph instead of collapsing. For
            // example, with unit 2 expanded, a click on a graph for unit 4 with no second or third
            // unit expands unit 4. A click on the same unit, or on an overprint graph with more
            // than one unit, returns to the set view.
            if (m_currentClickedGraphInkUnit != i1stPrintingUnit && i2ndPrintingUnit == NO_INKUNIT_CLICKED && i3rdPrintingUnit == NO_INKUNIT_CLICKED)
            {
                LoadExpandedView(pnlGraph, bDiagnosticView);
                m_bIsGraphExpanded = true;
                return;
            }

            SetGraphArrowsOfVisibleGraphs(true);
            // Reloads the stored set view, which already raises a reload event at index 0.
            LoadGraphSetView(m_eCurrentGraphSetView, m_iCurrentTintPercentages);
            m_bIsGraphExpanded = false;

            // A second reload moves the display to the collapsed ink well's position: unit 3 gives
            // index 2; the unit is then forgotten.
            OnReloadGraphs(m_currentClickedGraphInkUnit - 1);
            m_currentClickedGraphInkUnit = NO_INKUNIT_CLICKED;
        }

        private static bool IsPaperClicked(int i1stPrintingUnit)
        {
            // A first printing unit of -1 is treated as paper.
            return (i1stPrintingUnit == -1);
        }

        private void SetGraphArrowsOfVisibleGraphs(bool bExpandArrow)
        {
            // Sets the arrow on the graph of each visible item; every visible item must have a
            // graph, or the call on the null lookup throws.
            for (int i = 0; i < this.m_visibleAttributeGeneratorTrackerCollection.Count; i++)
            {
                AttributeGenerator attrGen = (AttributeGenerator)((IAttributeGeneratorTrackerCollectionItem)m_visibleAttributeGeneratorTrackerCollection[i]).GetAttributeGenerator();

                this.GetPnlGraphByAttributeGenerator(attrGen).ExpandArrow(bExpandArrow);
            }
        }

        /// <summary>
        /// Handler for the tracker's completion event: recomputes icons with no diagnosed ink well.
        /// </summary>
        private void RefreshOutOfToleranceIconsForVisibleContractedGraphs()
        {
            UpdateOutOfToleranceIconsForVisibleContractedGraphs(false, NO_INKUNIT_CLICKED);
        }

        /// <summary>
        /// Each visible graph first takes its status from its own data. Contracted density graphs
        /// that aren't the diagnosed ink well then take the tracker's status for their first
        /// printing unit instead.
        /// </summary>
        private void UpdateOutOfToleranceIconsForVisibleContractedGraphs(bool bDiagnosticView, int iDiagnosticInkWell)
        {
            lock (m_pnlVisibleGraphs)
            {
                foreach (PnlGraph visibleGraph in m_pnlVisibleGraphs)
                {
                    visibleGraph.ResetOutOfToleranceStatus();
                    visibleGraph.SetToleranceStatusBasedOnGraphData();
                    
                    bool bUpdateGraphStatus = (visibleGraph.GraphAttribute == EAttributeType.eDensity && 
                                               visibleGraph.GraphArrowExpanded == false && 
                                               IsDiagnosticViewedInkWell(bDiagnosticView, iDiagnosticInkWell, visibleGraph.IFirstPrintingUnit) == false);

                    if (bUpdateGraphStatus)
                    {
                        visibleGraph.OutOfToleranceStatus = m_outOfToleranceTracker.PrintingUnitToleranceStatus(visibleGraph.IFirstPrintingUnit);
                    }
                }
            }
        }

        private static bool IsDiagnosticViewedInkWell(bool bDiagnosticView, int iDiagnosticInkWell, int iCurrentInkWell)
        {
            // Only matches in a diagnostic view; with NO_INKUNIT_CLICKED no real ink well matches.
            return (bDiagnosticView && iDiagnosticInkWell == iCurrentInkWell);
        }

        /// <summary>
        /// Replaces the visible set with the clicked graph's ink well. Outside the G7_Gray view,
        /// the ink well's own items come first with their arrows set to collapse, then the current
        /// view's items for that ink well are appended. G7_Gray shows the gray balance overprints
        /// in Difference. Either way the set is sorted and shown, the reload starts at the clicked
        /// unit's first graph, and Actual mode is restored if it was active.
        /// </summary>
        private void LoadExpandedView(PnlGraph pnlGraph, bool bDiagnosticView)
        {
            // Resets the arrows of the graphs that were visible before the visible lists are
            // cleared below.
            SetGraphArrowsOfVisibleGraphs(true);

            m_currentClickedGraphInkUnit = pnlGraph.IFirstPrintingUnit;

            // Saved here because SetGraphsToDifference in the G7_Gray branch overwrites the stored
            // mode.
            EGraphMode currentGraphMode = this.GraphMode;

            ClearOutCurrentVisibleGraphsAndAttributes();

            if (this.CurrentGraphView.ViewId != EGraphView.G7_Gray)
            {
            // Sorts the clicked ink well's items to the front of the expanded view.
            m_comparer.SetSortByInkWellFirst(pnlGraph.IFirstPrintingUnit);

            FilterAttributeGeneratorTrackerCollectionBasedOnInkWell(pnlGraph.IFirstPrintingUnit, bDiagnosticView);
		    
            // At this point the visible collection holds only the ink well's items, so only their
            // arrows turn to collapse; items appended next keep their current arrow state.
            SetGraphArrowsOfVisibleGraphs(false);

            FilterAttributeGeneratorTrackerCollectionBasedOn(m_eCurrentGraphSetView, m_iCurrentTintPercentages, LoadSolidInkOnly(m_eCurrentGraphSetView), bDiagnosticView, pnlGraph.IFirstPrintingUnit, m_deltaEParameters.GetDefaultDeltaECalculation());
	            }
	            else
	            {
		            // The visible graph list is empty at this point, so this only reports the
		            // graph count and stores Difference as the mode.
		            SetGraphsToDifference();
		
		            SetGraphArrowsOfVisibleGraphs( false );

		            FilterAttributeGeneratorTrackerCollectionForG7GrayBalance( bDiagnosticView );
	            }


            SortVisibleAttributeGeneratorsBasedOnCurrentComparer();
            UpdateVisibleGraphsBasedOnVisibleAttributeGenerators();
            SetModeOfVisibleGraphs(m_defaultsContainer.GraphMode, m_defaultsContainer.ShowGraphValues);

            // Shows the first graph of the clicked ink well, or the first graph if none of them
            // matches.
            OnReloadGraphs(GetFirstIndexOfExpandedGraphs(pnlGraph.IFirstPrintingUnit));

            // Restores Actual on the now-visible graphs and in the stored mode when it was active
            // before expanding.
            if (currentGraphMode != EGraphMode.Difference)
            SetGraphsToActual();
        }

        /// <summary>
        /// When Reloading the tray with the expanded graphs, which graph's do we show? The following has to wait until
        /// the tray has the expanded graphs in it.
        /// </summary>
        private int GetFirstIndexOfExpandedGraphs(int iExpandedGraphPrintingUnit)
        {
            // Returns the position of the first visible graph on the given printing unit, or 0
            // when none is on it.
            for (int i = 0; i < m_pnlVisibleGraphs.Count; i++)
            {
                if (m_pnlVisibleGraphs[i].IFirstPrintingUnit == iExpandedGraphPrintingUnit)
                {
                    return i;
                }
            }
            return 0;
        }
        #endregion

        #region Trapping Zone Average Delat Es
        /// <summary>
        /// Pushes zone averages into apparent density graphs. The sheet's average for each zone the
        /// generator holds attributes for is looked up by color and apparent density. When found,
        /// the graph gets a value made from the average's DValue1, the zone's first difference
        /// value and the first tolerance status computed from those differences. Generators without
        /// a graph are skipped.
        /// </summary>
        public void SetTrappingZoneAverages(Sheet sheet)
        {
            for (int idx = 0; idx < m_attrGeneratorTrackerCollection.Count; idx++) 
            {
                AttributeGenerator attrGen = (AttributeGenerator)((IAttributeGeneratorTrackerCollectionItem)m_attrGeneratorTrackerCollection[idx]).GetAttributeGenerator();

                // HasPnlGraphByAttributeGenerator keeps items that were not visible at graph
                // creation out of this loop.
                if (attrGen.AttributeTrait.Type == EAttributeType.eApparentDensity && HasPnlGraphByAttributeGenerator(attrGen))
                {
                    PnlGraph currentPnlGraph = this.GetPnlGraphByAttributeGenerator(attrGen);

                    foreach (int iZoneNumber in attrGen.Attributes.Keys)
                    {
                        TColorKeyAndEAttribute tColorKeyAndEAttr = new TColorKeyAndEAttribute(new ColorKey(attrGen.ColorContainer.GetColorName(), attrGen.ColorContainer.GetColorGroupName()), EAttributeType.eApparentDensity);
                        System.Collections.Generic.IDictionary<TColorKeyAndEAttribute, AverageCalculatedValue> dicAverageValues = sheet.ZoneAverages.GetHashtableForZoneNumber(iZoneNumber);

                        if (dicAverageValues != null && dicAverageValues.ContainsKey(tColorKeyAndEAttr))
                        {
                            try
                            {
                                // The same zone lookup is repeated here and indexed directly by
                                // the key already checked above.
                                double dDensityValue = sheet.ZoneAverages.GetHashtableForZoneNumber(iZoneNumber)[tColorKeyAndEAttr].ActualValue.DValue1;
                                double[] arrDValues = ((CalculatedAttribute)attrGen.Attributes.Find(iZoneNumber)).DifferenceValues;

                                TarTol tarTol = attrGen.GetTarTol();
                                // The tolerance status is evaluated against the generator's
                                // current tar-tol for this zone.
                                EToleranceStatus[] toleranceStatusCode = attrGen.AttributeTrait.EvaluateToleranceStatus(arrDValues, tarTol, iZoneNumber);
                                // Only the first entries are used: with differences {0.05, …}, the
                                // graph gets the average density, 0.05, and the first status.
                                CalculatedAttributeTraitValues calculatedValues = new CalculatedAttributeTraitValues(dDensityValue, arrDValues[0], toleranceStatusCode[0]);
                                //Send to graph. Note, graph is not listening to the calculatedZoneAverageNotifier due to no requirements.
                                currentPnlGraph.AddValue(iZoneNumber, calculatedValues);
                            }
                            catch (Exception)
                            {
                                // Error is: "Object reference not set to an instance of an object."  Skips just this case; no reason noting via Error Logging
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
