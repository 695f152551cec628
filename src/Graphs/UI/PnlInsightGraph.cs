using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Text;

using ATSIICore;
using ATSIICore.TargetTolerance;

using AlraLio;
using AlraLio.Utility.Logging;
using AlraLio.UI;
using AlraLio.UI.Scalable;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;
using AlraLio.Utility.Threading;
using AlraLio.Utility.Calculators;

namespace ATSII.Graphs.UI
{
	/// <summary>
	/// Summary description for PnlInsightGraph.
	/// </summary>
	public class PnlInsightGraph : ScalablePanel
	{
		#region Fields

		private const float MATRIX_DRAWING_WIDTH = 1000f;
		private const int INVALID_TOLERANCE_STATUS = -1;
		private int m_iKeyNumberLargeWidth = 22;
		private readonly Font m_fntValues10Zones = ScalableFontFactory.CreateFont( EFontType.SegoeUI , EFontSize.TextMedium , EFontStyle.Bold );
		private readonly Font m_fntValues20Zones = ScalableFontFactory.CreateFont( EFontType.SegoeUI , EFontSize.TextSmall , EFontStyle.Bold );
		private readonly Font m_fntValues30Zones = ScalableFontFactory.CreateFont( EFontType.SegoeUI , EFontSize.TextSmaller , EFontStyle.Bold );
		private readonly Font m_fntValues40Zones = ScalableFontFactory.CreateFont( EFontType.SegoeUI , EFontSize.TextTiny , EFontStyle.Bold );
		private readonly Font m_fntValues50Zones = ScalableFontFactory.CreateFont( EFontType.SegoeUI , EFontSize.TextMicro , EFontStyle.Bold );

		private readonly Pen m_pnOKLineSolid = new Pen( Color.FromArgb( 255 , EToleranceStatusToColorHelper.m_clrStatusOK.R , EToleranceStatusToColorHelper.m_clrStatusOK.G , EToleranceStatusToColorHelper.m_clrStatusOK.B ) , 4 );
		private readonly Pen m_pnOKLineTransparent = new Pen( Color.FromArgb( 100 , EToleranceStatusToColorHelper.m_clrStatusOK.R , EToleranceStatusToColorHelper.m_clrStatusOK.G , EToleranceStatusToColorHelper.m_clrStatusOK.B ) , 4 );
		private readonly Brush m_brOKZoneSolid = new SolidBrush( Color.FromArgb( 255 , EToleranceStatusToColorHelper.m_clrStatusOK.R , EToleranceStatusToColorHelper.m_clrStatusOK.G , EToleranceStatusToColorHelper.m_clrStatusOK.B ) );
		private readonly Brush m_brOKZoneTransparent = new SolidBrush( Color.FromArgb( 100 , EToleranceStatusToColorHelper.m_clrStatusOK.R , EToleranceStatusToColorHelper.m_clrStatusOK.G , EToleranceStatusToColorHelper.m_clrStatusOK.B ) );
		private readonly Brush m_brControlZoneSolid = new SolidBrush( Color.FromArgb( 255 , EToleranceStatusToColorHelper.m_clrStatusControl.R , EToleranceStatusToColorHelper.m_clrStatusControl.G , EToleranceStatusToColorHelper.m_clrStatusControl.B ) );
		private readonly Brush m_brControlZoneTransparent = new SolidBrush( Color.FromArgb( 100 , EToleranceStatusToColorHelper.m_clrStatusControl.R , EToleranceStatusToColorHelper.m_clrStatusControl.G , EToleranceStatusToColorHelper.m_clrStatusControl.B ) );
		private readonly Brush m_brActionZoneTransparent = new SolidBrush( Color.FromArgb( 100 , EToleranceStatusToColorHelper.m_clrStatusAction.R , EToleranceStatusToColorHelper.m_clrStatusAction.G , EToleranceStatusToColorHelper.m_clrStatusAction.B ) );
		private readonly Brush m_brActionZoneSolid = new SolidBrush( Color.FromArgb( 255 , EToleranceStatusToColorHelper.m_clrStatusAction.R , EToleranceStatusToColorHelper.m_clrStatusAction.G , EToleranceStatusToColorHelper.m_clrStatusAction.B ) );
		private readonly Pen m_pnDudNoScanSlash = new Pen( Color.FromArgb( 240 , 160 , 175 ) , 2 );

        private readonly Brush m_brDataBackground = new SolidBrush( Color.FromArgb( 242 , 242 , 242 ) );
		private readonly Pen m_pnDivider = new Pen( Color.FromArgb( 128 , 128 , 128 ) , 1 );
		private readonly Brush m_brKeyNumbers = new SolidBrush( Color.FromArgb( 128 , 128 , 128 ) );
		private readonly Brush m_brKeyValues = new SolidBrush( Color.Black );

		private readonly Pen m_pnControlToleranceLine = new Pen( EToleranceStatusToColorHelper.m_clrStatusControl, 1 );
		private readonly Pen m_pnActionToleranceLine = new Pen( EToleranceStatusToColorHelper.m_clrStatusAction, 1 );
		protected readonly Pen m_pnTargetLine = new Pen( Color.Black , 2 );
		private readonly Brush m_brKeysTurnedOff = new SolidBrush( Color.FromArgb( 179 , 179 , 179 ) ); // 70%
		private readonly Pen m_pnBorder = new Pen( Color.FromArgb( 0 , 0 , 0 ), 2 );

        public event ZoneClickedDelegate eZoneClickedDelegate;
		private const EFontSize KEY_NUMBER_FONT_SIZE = EFontSize.TextSmaller;
		private static bool m_sbReDrawGraphOnNewValue = true;
		protected GraphModel m_model;
		private bool m_bZonesAscending;
		private bool[] m_arrbKeysOn;

		private const double GRAPH_RANGE_DIFFERENCE_BUFFER_FACTOR = 1.4d; // GRAPH_RANGE_MAX / TOL_RANGE
		private const double GRAPH_RANGE_ABSOLUTE_BUFFER_FACTOR = 1.4d;
		private GraphRange m_GraphRange;
		private bool m_bIsInNumberMode;

		private readonly Font m_fntKeyNumber = ScalableFontFactory.CreateFont(EFontType.SegoeUI, KEY_NUMBER_FONT_SIZE, EFontStyle.Regular);
		private int m_iKeyNumberWidth = 10;
		private float m_fHeightRaw;
		private float m_fWidthRaw;
		private int m_iHeightOfKeyNumberArea = 25;
		private int m_iFirstPrintedZone = 1;
		private int m_iLastPrintedZone = 1;
		private ScalableLabel m_lblNoScanData;
		private readonly SynchronizedBoolean m_syncBoolean;
		private readonly StringFormat centeredStringFormat;
		[System.ComponentModel.Category("Graph"),
		System.ComponentModel.Description("Whether the Zones are Ascending (1-x) or Descending (x - 1)")]
		public bool ZonesAscending
		{
			get { return m_bZonesAscending; }
			set { m_bZonesAscending = value; }
		}

		[System.ComponentModel.Category("Graph"),
		System.ComponentModel.Description("The pen that draws the dividers of the graphs")]
		public Pen DividerPen
		{
			get { return m_pnDivider; }
		}

		[System.ComponentModel.Category("Graph"),
		System.ComponentModel.Description("Show numbers on the graph."),
        System.ComponentModel.DefaultValue(false)]
		public bool NumberMode
		{
			get { return m_bIsInNumberMode; }
			set { m_bIsInNumberMode = value; }
		}
		#endregion Fields

		#region Properties

		public GraphRange GraphRange
		{
			set
			{
				m_GraphRange = value;
			}
		}
		protected int KeyNumberAreaHeight
		{
			get
			{
				return m_iHeightOfKeyNumberArea;
			}
		}

		protected Brush DataAreaBackgroundBrush
		{
			get { return m_brDataBackground; }
		}

		protected float GraphWidth
		{
			get { return m_fWidthRaw; }
		}

		public float GraphHeight
		{
			get { return m_fHeightRaw; }
			set { m_fHeightRaw = value; }
		}
		#endregion Properties


		protected Brush OkStatusBrushSolid
		{
			get { return m_brOKZoneSolid; }
		}
		
		protected Brush OkStatusBrushTransparent
		{
			get { return m_brOKZoneTransparent; }
		}

		protected Brush ControlStatusBrushSolid
		{
			get { return m_brControlZoneSolid; }
		}

		protected Brush ControlStatusBrushTransparent
		{
			get { return m_brControlZoneTransparent; }
		}

		protected Brush ActionStatusBrushTransparent
		{
			get { return m_brActionZoneTransparent; }
		}

		protected Brush ActionStatusBrushSolid
		{
			get { return m_brActionZoneSolid; }
		}

		protected Pen ControlToleranceLinePen
		{
			get { return m_pnControlToleranceLine; }
		}

		protected Pen ActionToleranceLinePen
		{
			get { return m_pnActionToleranceLine; }
		}

        public void InitKeysOn( int iNumOfKeys )
        {
            // The array length fixes which zone indexes DrawKeysOnOff can shade; zones past it are
            // always drawn as on.
            m_arrbKeysOn = new bool[iNumOfKeys];

            // By default, the Keys are On
            for ( int i = 0; i < m_arrbKeysOn.Length; i ++ )
            {
                m_arrbKeysOn[i] = true;
            }
        }

		public delegate void ZoneClickedDelegate( int iZoneNumber );

		private void OnZoneClickedDelegate( int iZoneNumber )
		{
			// Copy the event to a local so an unsubscribe between the null check and the call
			// cannot raise on null.
			ZoneClickedDelegate temp = eZoneClickedDelegate;
			if ( null != temp )
				temp( iZoneNumber );
		}

		protected override void OnMouseDown( MouseEventArgs e )
		{
			// Only one click is handled at a time; a click that arrives while a handler is still
			// running is dropped rather than queued.
			if ( m_syncBoolean.TurnFalseToTrue() )
			{
				try
				{
					// Converts the device X into the 1000-unit logical width used by the paint
					// transform, e.g. a 501-pixel-wide panel maps X=250 to 500.
					float fRelativeXFactor = e.X / ( ( base.Width - 1 ) / MATRIX_DRAWING_WIDTH );

					OnZoneClickedDelegate( DetermineZoneNumber( fRelativeXFactor ) );
				}
				finally
				{
					// Reset in finally so an exception in a subscriber cannot leave clicks blocked
					// for good.
					m_syncBoolean.Value = false;
				}
			}
		}

		private int DetermineZoneNumber( float fRelativeXFactor )
		{
			int iZoneWidth = DetermineZoneWidthOnGraph();

			// Integer division floors to a slot counted from the left edge; with 20 zones at 50
			// units each, logical X 175 gives slot 3.
			int iZone = (int)( fRelativeXFactor / iZoneWidth );

			// Ascending panels count slots from the first displayed zone, descending ones from the
			// last, matching GetRelativeZoneIndex so a click lands on the zone drawn there.
			if ( ZonesAscending )
				iZone += m_iFirstPrintedZone;
			else
				iZone = m_iLastPrintedZone - iZone;

			return iZone;
		}

		#region Public Interface
		public PnlInsightGraph()
		{
			InitializeComponent();

			m_syncBoolean = new SynchronizedBoolean( false );

			// This is a nice little illustration that shows what is going on.
			// http://msdn.microsoft.com/en-us/library/system.drawing.pen.width.aspx
			ControlToleranceLinePen.DashStyle = DashStyle.Dash;
			ActionToleranceLinePen.DashStyle = DashStyle.Dash;

			centeredStringFormat = new StringFormat( StringFormat.GenericTypographic );
			centeredStringFormat.Alignment = StringAlignment.Center;
			centeredStringFormat.LineAlignment = StringAlignment.Center;

			SetNoScanData( false );

			m_iFirstPrintedZone = 1;
			m_iLastPrintedZone = 1;
		}

		public void SetGraphModel( GraphModel graphModel )
		{
			if ( null == graphModel )
			{
                throw new ArgumentNullException( "graphModel" );
			}

			m_model = graphModel;

			// Since the model has possibly changed, we need to refresh the first and last zone number.
			m_iFirstPrintedZone = 1;
			// Zone numbers are one-based, so a new model resets the view to show every zone, 1
			// through Zones.
			m_iLastPrintedZone = m_model.Zones;
		}

		public void SetDisplayedZones( int iFirstPrintedZoneNumber, int iLastPrintedZoneNumber )
		{
			m_iFirstPrintedZone = iFirstPrintedZoneNumber;
			m_iLastPrintedZone = iLastPrintedZoneNumber;
		}

		public EToleranceStatus GetMaxToleranceStatus()
		{
			// Starts at -1, below every status, so the highest zone status wins; if no zone is in
			// range, -1 comes back.
			EToleranceStatus eStatus = (EToleranceStatus)( INVALID_TOLERANCE_STATUS );

			for ( int i = m_iFirstPrintedZone; i <= m_iLastPrintedZone; i ++ )
			{
				// Skips displayed zone numbers past the model's zone count.
				if ( i <= m_model.Zones )
				{
					EToleranceStatus eZoneStatus = GetStatusForZone( i );

					if ( (int)eZoneStatus > (int)eStatus )
					{
						eStatus = eZoneStatus;
					}
				}
			}

			return eStatus;
		}

        delegate void ValueChanged( bool b );

        /// <summary>
        /// Is used from the backend to show that no scan data exists for this measurement set.
        /// This is different from a DUD because there were no scans taken for this measurement set.
        /// </summary>
        /// <param name="bShowNoScanDataInfo">If true, show "No Scan Data! for this measurement set</param>
        public void SetNoScanData( bool bShowNoScanDataInfo )
        {
            if ( InvokeRequired )
            {
                Invoke( new ValueChanged( SetNoScanData ), bShowNoScanDataInfo );
            }
            else
            {
                m_lblNoScanData.Visible = bShowNoScanDataInfo;
            }
        }
		public static bool ReDrawGraphOnNewValue
		{
			set
			{
				m_sbReDrawGraphOnNewValue = value;
			}
		}

		public void OnEndOfSheetLoading()
		{
		}

		public void AddValue( int iZone, double[] dValues, double[] diffValues, EToleranceStatus[] eToleranceStatuses )
		{
			AddGraphValue( iZone , dValues , diffValues , eToleranceStatuses , false );
		}

		public void AddDud( int iZone )
		{
			// Not Valid Stuff, not important.
			AddGraphValue( iZone , new double[ 4 ] , new double[ 4 ], new EToleranceStatus[]
				{ 
					EToleranceStatus.Control , EToleranceStatus.Control , EToleranceStatus.Control , EToleranceStatus.Control
				} , true );
		}

		public void ResetValues()
		{
            SetNoScanData(false);
			for ( int i = 0; i < m_model.Zones; i ++ )
			{
				m_model[ i ] = new TGraphValue();
			}
		}

		public float GetCurrentTarget( float fTarget )
		{
			// In difference mode the target is the zero line, whatever target is given.
			if ( m_model.DifferenceMode )
				return 0f;
			return fTarget;
		}

		public int GetControlToleranceMaxPixelLocY( int iZoneOneBase )
		{
            float fMaxTolerance = (float)m_model.ControlToleranceDelta;
            if (!m_model.DifferenceMode)
            {
                // In absolute mode the band is centred on the zone's own target; in difference
                // mode it is centred on zero.
                fMaxTolerance = (float)m_model.GetActualTarget(iZoneOneBase) + (float)m_model.ControlToleranceDelta;
            }

            return DetermineYPixelFrom(fMaxTolerance);

        }

		public int GetControlToleranceMinPixelLocY( int iZoneOneBase )
		{
            float fMinTolerance = -(float)m_model.ControlToleranceDelta;
            if (!m_model.DifferenceMode)
            {
                fMinTolerance =  (float)m_model.GetActualTarget(iZoneOneBase) - (float)m_model.ControlToleranceDelta;
            }

			return DetermineYPixelFrom( fMinTolerance );
		}

		public int GetActionToleranceMaxPixelLocY( int iZoneOneBase )
		{
            float fMaxTolerance = (float)m_model.ActionToleranceDelta;
            if (!m_model.DifferenceMode)
            {
                fMaxTolerance = (float)m_model.GetActualTarget(iZoneOneBase) + (float)m_model.ActionToleranceDelta;
            }

            return DetermineYPixelFrom(fMaxTolerance);
		}

		public int GetActionToleranceMinPixelLocY( int iZoneOneBase )
		{
            float fMinTolerance = -(float)m_model.ActionToleranceDelta;
            if (!m_model.DifferenceMode)
            {
                fMinTolerance = (float)m_model.GetActualTarget(iZoneOneBase) - (float)m_model.ActionToleranceDelta;
            }

            return DetermineYPixelFrom(fMinTolerance);
        }

		public int GetTargetPixelLocY( int iZoneOneBase )
		{
			return DetermineYPixelForCurrentTarget( iZoneOneBase );
		}
		#endregion Public Interface

		#region Protected Methods

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			if ( null == m_model )
				return;

			Graphics g = e.Graphics;
			g = TransformMatrixForScaling( g );

			// Need to draw the data area first, because other stuff will show up on top.
			DrawDataBackground( g );

            // Need this before DrawEachZone to determine Divider location.
            DrawKeysOnOff(g);

			DrawEachZone( g );

			DrawValuesAndTargets( g );

			DrawToleranceLines( g );

            if ( NumberMode )
            {
			    DrawNumberValues( g );
            }

			// The divider is drawn at the far right edge of the logical width, not at the last
			// zone's end, since truncated zone widths can leave a gap.
			DrawDivider( GraphWidth - 1 , g ); // Shared with the PnlKey

			DrawBorderDividerLine( g );
		}

		protected Graphics TransformMatrixForScaling( Graphics g )
		{
			// Must run before any other drawing, since GraphWidth and GraphHeight come from here
			// and every X and Y helper reads them.
			m_fWidthRaw = MATRIX_DRAWING_WIDTH;
			GraphHeight = Height;
			Matrix matrix = new Matrix();
			// Logical X runs 0..1000 and logical Y runs 0..Height, both scaled into Width-1 by
			// Height-1 device pixels so the last row and column stay inside the control.
			matrix.Scale( ( Width - 1 ) / GraphWidth , ( Height - 1 ) / GraphHeight , MatrixOrder.Append );
			g.Transform = matrix;
			return g;
		}

		protected virtual void DrawDataBackground( Graphics g )
		{
			g.FillRectangle( DataAreaBackgroundBrush , 0 , KeyNumberAreaHeight , 
				GraphWidth , GraphHeight - KeyNumberAreaHeight );
		}

        /// <summary>
        /// Draws the slash over the key data area for keys that are turned off.
        /// </summary>
        /// <param name="g"></param>
        protected void DrawKeysOnOff(Graphics g)
        {
			if ( null == m_arrbKeysOn )
            {
                return;
            }

            for (int i = 0; i < m_arrbKeysOn.Length; i++)
            {
                if ( !m_arrbKeysOn[i] )
                {
                    DrawKeyOff( g, i );
                }
            }
        }

        protected void DrawKeyOff( Graphics g, int iZoneIndex )
        {
            int iBeginningX = DetermineBeginningXPixelOf( iZoneIndex );

            g.FillRectangle( m_brKeysTurnedOff, iBeginningX, 0, DetermineZoneWidthOnGraph(), GraphHeight );
        }

		protected virtual void DrawToleranceLines( Graphics g )
		{
			// Tolerance lines are shared across zones only in difference mode, where they sit at
			// the same height for every zone.
			if ( m_model.DifferenceMode )
			{
				// Action Limit
				DrawToleranceLine( ActionToleranceLinePen , GetActionToleranceMaxPixelLocY( 1 ) , g );
				DrawToleranceLine( ActionToleranceLinePen , GetActionToleranceMinPixelLocY( 1 ) , g );

				// Control Limit
				DrawToleranceLine( ControlToleranceLinePen , GetControlToleranceMaxPixelLocY( 1 ) , g );
				DrawToleranceLine( ControlToleranceLinePen , GetControlToleranceMinPixelLocY( 1 ) , g );
			}
		}

		protected void DrawToleranceLine( Pen pnTolerance , int iLocY , Graphics g )
		{
			g.DrawLine( pnTolerance ,
				new Point( 0 ,
					iLocY ) ,
				new Point( (int)( GraphWidth - 1 ) ,
					iLocY ) );
		}

		protected void DrawEachZone( Graphics g )
		{
			int zoneWidth = DetermineZoneWidthOnGraph();
			Font renderFont = GetKeyNumberRenderFont( g , zoneWidth );

			for ( int iCurrentZoneIndex = m_iFirstPrintedZone - 1;
				iCurrentZoneIndex < m_iLastPrintedZone;
				iCurrentZoneIndex ++ )
			{
				int iBeginningX = DetermineBeginningXPixelOf( iCurrentZoneIndex );

				DrawDivider( iBeginningX , g );
				DrawKeyNumber( iCurrentZoneIndex , g , zoneWidth , renderFont );
			}
		}

		private Font GetKeyNumberRenderFont( Graphics g, int zoneWidth )
		{
			Rectangle rectKeyNumberArea = new Rectangle( 0 , 0 , zoneWidth , KeyNumberAreaHeight );
			Font renderFont = m_fntKeyNumber;
			EFontSize fontSize = KEY_NUMBER_FONT_SIZE;

			// Each pass shrinks the font one step until the widest label, the last zone number,
			// fits in a zone; TextNano ends the loop even if it still does not fit.
			while ( g.MeasureString( m_iLastPrintedZone.ToString() , renderFont ).Width > rectKeyNumberArea.Width )
			{
				fontSize = ScalableFontFactory.GetNextSmallestFontSize( fontSize );
				renderFont = ScalableFontFactory.CreateFont( EFontType.SegoeUI , fontSize , EFontStyle.Regular );
				if ( EFontSize.TextNano == fontSize )
					// Can't find a smaller font to fit.
					break;
			}
			return renderFont;
		}

		protected void DrawBorderDividerLine( Graphics g )
		{
			// Draw border
			g.DrawLine( m_pnBorder , new Point( 0 , (int)GraphHeight ) , new Point( (int)GraphWidth , (int)GraphHeight ) );
		}

        /// <summary>
        /// Draws the Values and the Targets for each zone.
        /// </summary>
        /// <param name="g"></param>
		protected void DrawValuesAndTargets( Graphics g )
		{
            // Goes through each zone value(from 0 to max).
            for ( int zoneIndex = 0;
				zoneIndex < m_model.Zones;
				zoneIndex ++ )
			{
				// The model slot read here comes from GetRelativeZoneIndexForValue, and the
				// visibility test below uses that same slot.
				int iRelativeZoneIndex = GetRelativeZoneIndexForValue( zoneIndex , ZonesAscending );
                // Only draw the visible zones defined in the panel.
				if ( IsVisibleZone( iRelativeZoneIndex , m_iFirstPrintedZone, m_iLastPrintedZone ) )
				{
					if ( !m_model[ iRelativeZoneIndex ].IsEmpty() )
					{
						DrawValue( m_model[ iRelativeZoneIndex ] , iRelativeZoneIndex + 1, g );
						if ( !m_model[ iRelativeZoneIndex ].bDud )
							DrawTargetForZone( iRelativeZoneIndex + 1 , g );
					}
				}
			}
		}


		/// <summary>
		/// Draws the values inside the graph.
		/// </summary>
		/// <param name="g">The graphics object</param>
		private void DrawNumberValues( Graphics g )
		{
			// Loop through each zone.
			for ( int zoneIndex = 0;
				zoneIndex < m_model.Zones;
				zoneIndex ++ )
			{
				int iRelativeZoneIndex = GetRelativeZoneIndexForValue( zoneIndex , ZonesAscending ) + 1;

				if ( IsVisibleZone( iRelativeZoneIndex - 1 , m_iFirstPrintedZone, m_iLastPrintedZone ) &&
					! m_model[ iRelativeZoneIndex - 1 ].IsEmpty() && 
					!m_model[ iRelativeZoneIndex - 1 ].bDud)
				{
					// The text shows the value rounded to NUM_SIG_DIGITS, the same rounding as the
					// sheet download.
					DrawNumber( iRelativeZoneIndex , GetCurrentRoundedValue( iRelativeZoneIndex ) , g );
				}
			}
		}

        /// <summary>
        /// Determines if the zone is one of the zones that user chose to
        /// display.
        /// </summary>
        /// <param name="iZoneIndex"></param>
        /// <param name="iFirstDisplayedZoneNumber"></param>
        /// <param name="iLastDisplayedZoneNumber"></param>
        /// <returns>Is the zone being displayed within GRS</returns>
        private bool IsVisibleZone(
            int iZoneIndex , 
            int iFirstDisplayedZoneNumber, 
            int iLastDisplayedZoneNumber )
		{
			// This is a visible zone if
			// a) it is greater than or equal to the first visible zone and less than or equal to the last visible zone
			// b) The next zone to be drawn has not been drawn yet
			if ( iZoneIndex + 1 < iFirstDisplayedZoneNumber || iZoneIndex + 1 > iLastDisplayedZoneNumber )
			{
				return false;
			}
			return true;
		}

		protected virtual void DrawTargetForZone( int iZoneOneBased , Graphics g )
		{
            //Determine where this zone target should be drawn
            int locY = DetermineYPixelForCurrentTarget(iZoneOneBased);
                
            //Determine what X pixel values to use for given zoneIndex
            int iStartX = DetermineBeginningXPixelOf(iZoneOneBased - 1);
            int iEndX = DetermineEndingXPixelOf(iZoneOneBased - 1);

            // Draw the black target line
            g.DrawLine(m_pnTargetLine, new Point(iStartX + 1, locY), new Point(iEndX, locY));
		}

		protected virtual void DrawValue( TGraphValue graphValue , int iZoneOneBased , Graphics g )
		{
			if ( graphValue.bDud )
			{
				DrawDud( iZoneOneBased, g );
			}
			else
			{
                Rectangle rectValue = DetermineRectangleForExpandedValue(iZoneOneBased, (float)m_model.GetValuesForMode(graphValue)[0]);
				if ( rectValue.IsEmpty )
					// Draw nothing
					return;
				DrawValue( rectValue , graphValue.eToleranceStatuses[ 0 ] , iZoneOneBased , g );
				
			}
		}

		protected Brush GetOkStatusBrush()
		{
			// In number mode the fills become semi-transparent (alpha 100) so the printed numbers
			// show through.
			if ( m_bIsInNumberMode )
				return OkStatusBrushTransparent;
			return OkStatusBrushSolid;
		}

		protected Brush GetActionStatusBrush()
		{
			if ( m_bIsInNumberMode )
				return ActionStatusBrushTransparent;
			return ActionStatusBrushSolid;
		}

		protected Brush GetControlStatusBrush()
		{
			if ( m_bIsInNumberMode )
				return ControlStatusBrushTransparent;
			return ControlStatusBrushSolid;
		}

		/// <summary>
		/// Draws results of statistics.  If control or tolerance a rectangle, 
		/// if OK, a line is drawn
		/// </summary>
		/// <param name="rectValue">The rectangle to draw</param>
		/// <param name="eTolerance">Tolerance Value</param>
		/// <param name="g">The current graphics handler</param>
		protected void DrawValue( Rectangle rectValue , EToleranceStatus eTolerance , int iZoneOneBased , Graphics g )
		{
			switch ( eTolerance )
			{
				case EToleranceStatus.OK:
					// An OK reading that falls exactly on its baseline has zero height, so it is
					// shown as a thick line so it stays visible.
					if ( rectValue.Height == 0 )
						DrawStatusOkLine( new Point( rectValue.X , rectValue.Y ) , new Point( rectValue.X + rectValue.Width , rectValue.Y ) , g );
					else
						DrawRectValue( rectValue , GetOkStatusBrush() , iZoneOneBased , g );
					break;
				case EToleranceStatus.Control:
					DrawRectValue( rectValue , GetControlStatusBrush() , iZoneOneBased , g );
					break;
				case EToleranceStatus.Action:
					DrawRectValue( rectValue , GetActionStatusBrush() , iZoneOneBased , g );
					break;
				default:
					break;
			}
		}

		private readonly int m_iDudLineHeight = 40;

		protected void DrawDud( int iZone , Graphics g )
		{
			int iCenterY = GetCenterYOfGraphicalRegion();

			// Two diagonals across the zone, inset one unit at each side and 40 units tall,
			// centred under the key strip, form the cross.
			Point[] source = new Point[ 2 ]
				{
					new Point(
						DetermineBeginningXPixelOf( iZone - 1 ) + 1 ,
						iCenterY - m_iDudLineHeight / 2
					) , 
					new Point(
						DetermineEndingXPixelOf( iZone - 1 ) - 1 ,
						iCenterY + m_iDudLineHeight / 2
					) 
				};

			Point[] destination = new Point[ 2 ]
				{
					new Point(
						DetermineBeginningXPixelOf( iZone - 1 ) + 1 ,
						iCenterY + m_iDudLineHeight / 2
					) , 
					new Point(
						DetermineEndingXPixelOf( iZone - 1 ) - 1 ,
						iCenterY - m_iDudLineHeight / 2  
					) 
				};

			g.DrawLine( m_pnDudNoScanSlash , source[ 0 ] , source[ 1 ] );
            g.DrawLine( m_pnDudNoScanSlash , destination[ 0 ], destination[ 1 ] );
        }

		private int m_iValuesTextLength = 40;
		private int m_iValuesTextYOffset = 5;
		private int m_iValuesXOffset = 50;
		private int m_iHeightOfValues = 30;
		private const int m_iValuesTextYOffsetAboveTarget = 15;
		protected virtual void DrawNumber( int iZone , float fValue , Graphics g )
		{
            // The number center will be the middle of the zone column
            // Right now, this is calculated by taking the average between
            // the X Position of the beginning of the column and the X Position of the
            // end of the column
            #region Calculate Numbers X Offset
            int xLocationValuesEnd = DetermineEndingXPixelOf(iZone - 1) - 1;

            // Starts from the right edge of the zone, back by half a zone and a third of the value
            // height, so the rotated text sits about in the middle of the column.
            int xCenterOfColumn = xLocationValuesEnd - DetermineZoneWidthOnGraph() / 2 - m_iHeightOfValues / 3;

            int iValuesXEnd = xCenterOfColumn + DetermineZoneWidthOnGraph() + m_iHeightOfValues/2 + m_iValuesXOffset;
            #endregion

            // Original rounding to create a string until "Rounded Colors" requirement comes in.
			// The output text bypasses the rounding colors requirement currently.
			// PD-4916: Use same rounding method as excel sheet download.
			string strRoundedValue = MathEx.Round( fValue , ATSIIConstants.NUM_SIG_DIGITS ).ToString( "N"+ATSIIConstants.NUM_SIG_DIGITS.ToString() );
			Font valueFont = GetValuesFont( NumberOfDisplayedZones() );
            int iStringWidth = (int)g.MeasureString(strRoundedValue, valueFont).Width;

            #region Calculate Numbers Y Offset
            Point starting;
			Rectangle drawingArea;

			// Calculate the Y offset
			if ( m_model.DifferenceMode )
			{
                // Differencing Mode.  Center the values with the relative value denoted
                // by the graph.

                // If the value is positive, the value is drawn above the 
                // 0 line.  If it is negative, the value is drawn below the
                // 0 line.
                if ( fValue > 0)
				{
					// A positive difference starts its text from roughly the middle of the graph
					// area, 15 units above it, so it sits above the zero line.
					int heightOfGraphableArea = (int)( ( GraphHeight - KeyNumberAreaHeight ) / 2.0f );
					
					// Where to start Y calculation from.  This location is about in the middle of the rendered
					// graph background
					int iPositionRelativeToGraph = (int)GraphHeight - heightOfGraphableArea - m_iValuesTextYOffsetAboveTarget;

					// Location of the start of the needed render area
					int iYValuesBegin = iPositionRelativeToGraph;

					// Where to end calculation to
					// This is calculated by the start of the render area, minus the width of the text
					int iYValuesEnd = iYValuesBegin - iStringWidth;

					iYValuesBegin = AdjustTextYLocationsToFitWithinArea(iStringWidth, iYValuesBegin, ref iYValuesEnd);

                    starting = new Point(xCenterOfColumn, iYValuesBegin);
                    drawingArea = new Rectangle(starting, new Size(iValuesXEnd - xCenterOfColumn, iYValuesBegin - iYValuesEnd));
                }
                else
				{
					// A zero or negative difference starts 5 units above the bottom, like absolute
					// mode.
					int iPositionRelativeToGraph = (int)GraphHeight - m_iValuesTextYOffset;
					int iYValuesBegin = iPositionRelativeToGraph;
					int iYValuesEnd = iYValuesBegin - iStringWidth;

					iYValuesBegin = AdjustTextYLocationsToFitWithinArea(iStringWidth, iYValuesBegin, ref iYValuesEnd);

                    starting = new Point(xCenterOfColumn, iYValuesBegin);
                    drawingArea = new Rectangle(starting, new Size(iValuesXEnd - xCenterOfColumn, iYValuesBegin - iYValuesEnd));
                }
            }
            else
            {
                // Absolute Mode.  Values will always appear at the top of their column.
                int iYValuesBegin = (int)GraphHeight - m_iValuesTextYOffset;
                int iYValuesEnd = (int)GraphHeight - m_iValuesTextLength - m_iValuesTextYOffset;

                starting = new Point(xCenterOfColumn, iYValuesBegin);
                drawingArea = new Rectangle(starting, new Size(iValuesXEnd - xCenterOfColumn, iYValuesBegin - iYValuesEnd));
            }
            #endregion

			// Save the original matrix
			Matrix currentTransform = g.Transform;
			// Rotate a copy so the saved matrix can be put back; rotating the current one in place
			// would skew everything drawn afterwards.
			Matrix vertical = currentTransform.Clone();

			// Rotate the transformation to vertical
			vertical.RotateAt( -90 , starting );

			// Apply the new Transformation
			g.Transform = vertical;

			// Must do this, otherwise the text runs off past the 90 degree angle at the bottom.
			g.TextRenderingHint = TextRenderingHint.AntiAlias;

			g.DrawString( strRoundedValue , valueFont , m_brKeyValues , drawingArea );

			// Restore the previous transformation
			g.Transform = currentTransform;
        }

		private int AdjustTextYLocationsToFitWithinArea( int widthOfText, int iYValuesBegin, ref int iYValuesEnd )
		{
            // If the ending location of the text is above the bottom of the 
            // keyValue area(above the line below the key numbers)
            if (iYValuesEnd < KeyNumberAreaHeight)
			{
                // Down shift begin and end by the amount it would end up above the line.
				iYValuesBegin += KeyNumberAreaHeight - iYValuesEnd;
				iYValuesEnd = KeyNumberAreaHeight;
			}

            // If the starting height of the text is below the bottom of the 
            // keyValue area(below the line)
			if ( iYValuesBegin > GraphHeight )
			{
                // Force the value up
				iYValuesBegin = (int)GraphHeight;
				iYValuesEnd = iYValuesBegin - widthOfText;
			}
			return iYValuesBegin;
		}

		protected Font GetValuesFont( int iNumberOfZones )
		{
			//Returns Font for string on rectangle. Returns Font based on number of zones on the sheet.
			if ( iNumberOfZones <= 10 )
				return m_fntValues10Zones;
			if ( iNumberOfZones <= 20 )
				return m_fntValues20Zones;
			if ( iNumberOfZones <= 30 )
				return m_fntValues30Zones;
			if ( iNumberOfZones <= 40 )
				return m_fntValues40Zones;
			return m_fntValues50Zones;
		}

		/// <summary>
		/// Will draw a line at the given height.  Useful for Status OK drawing since we don't draw a giant
		/// rectangle.
		/// </summary>
		/// <param name="p1">Starting Point</param>
		/// <param name="p2">Ending Point</param>
		protected void DrawStatusOkLine( Point p1 , Point p2 , Graphics g )
		{
			if ( m_bIsInNumberMode )
				g.DrawLine( m_pnOKLineTransparent , p1 , p2 );
			else
				g.DrawLine( m_pnOKLineSolid , p1 , p2 );
		}

		/// <summary>
		/// Draw a rectangle with the passed brush
		/// </summary>
		/// <param name="rect">The rectangle to draw</param>
		/// <param name="brush">The brush to draw with</param>
		protected void DrawRectValue( Rectangle rect , Brush brush, int iZoneOneBased , Graphics g )
		{
			ModifyRectangleToFitWithinGraphArea( iZoneOneBased , ref rect );
			g.FillRectangle( brush , rect );
		}

		/// <summary>
		/// Will output divider lines between zones.
		/// </summary>
		protected void DrawDivider( float fLocX , Graphics g )
		{
			g.DrawLine( m_pnDivider ,
				new Point( (int)fLocX , 0 ) ,
				new Point( (int)fLocX , (int)GraphHeight ) );
		}

		protected virtual void DrawKeyNumber( int iZoneIndex , Graphics g , int zoneWidth , Font renderFont )
		{
			int iZoneNumber = iZoneIndex + 1;

			// Only odd zone numbers are labelled, which leaves every second zone unlabelled when
			// zones are narrow.
			if ( !ZoneNumberIsOdd( iZoneNumber ) )
				return; // Need to output odd numbers only ( lab zone does this as well .

			int iBeginningX = DetermineBeginningXPixelOf( iZoneIndex );

			Rectangle rectKeyNumberArea = new Rectangle( iBeginningX , 0 , zoneWidth , KeyNumberAreaHeight );

			g.TextRenderingHint = TextRenderingHint.AntiAlias;
			g.DrawString( iZoneNumber.ToString() , renderFont , m_brKeyNumbers , rectKeyNumberArea , CenteredStringFormat );
		}

		protected Rectangle DetermineRectangleForExpandedValue( int iZoneOneBase , float fValue )
		{
			int iStartX = DetermineBeginningXPixelOf( iZoneOneBase - 1 ) + 2;
			int iEndX = DetermineEndingXPixelOf( iZoneOneBase - 1 ) - 1;

			return DetermineRectangleForExpandedValue( iStartX , iEndX , fValue , (float)m_model.GetActualTarget(iZoneOneBase) );
		}

		protected Rectangle DetermineRectangleForNonExpandedDifferenceValue( int iZoneOneBase , float fValue )
		{
			int iStartX = DetermineBeginningXPixelOf( iZoneOneBase - 1 ) + 2;
			int iEndX = DetermineEndingXPixelOf( iZoneOneBase - 1 ) - 1;
			return DetermineRectangleForNonExpandedDifferenceValue( iZoneOneBase , iStartX , iEndX , fValue );
		}

		protected Rectangle DetermineRectangleForExpandedValue( int iStartX , int iEndX , float fValue , float fTarget )
		{
			int iWidth = iEndX - iStartX;

			// They are swapped since they are drawn from top to bottom, so we need to reverse the order to get the Top and Bottom.
			int iTop , iBottom;
            if (m_model.DifferenceMode)
			{
				// In difference mode the bar runs between zero and the value, so the top and
				// bottom change places by sign.
				if ( fValue > 0 )
				{
					iTop = DetermineYPixelFrom( fValue );
					iBottom = DetermineYPixelFrom( GetCurrentTarget( fTarget ) );
				}
				else
				{
					iTop = DetermineYPixelFrom( GetCurrentTarget( fTarget ) );
					iBottom = DetermineYPixelFrom( fValue );
				}
			}
			else
            {
                // In absolute mode a bar always rises from the bottom of the scale (0) up to the
                // value.
                iBottom = DetermineYPixelFrom( (float)GetAbsMinGraphRange() );
                iTop = DetermineYPixelFrom( fValue );
			}


			// In absolute mode a value below the scale minimum gives a negative height; DrawValue
			// draws nothing when the rectangle IsEmpty.
			int iHeight = iBottom - iTop;

			return new Rectangle( iStartX , iTop , iWidth , iHeight );
		}

		protected Rectangle DetermineRectangleForNonExpandedDifferenceValue( int iZoneOneBase , int iStartX , int iEndX , float fValue )
		{
			int iWidth = iEndX - iStartX;
			fValue = GetCurrentRoundedValue( (double)fValue );

			// They are swapped since they are drawn from top to bottom, so we need to reverse the order to get the Top and Bottom.
			int iTop , iBottom;
			if ( fValue > 0 )
			{
				iTop = DetermineYPixelFrom( fValue );
				iBottom = DetermineYPixelForCurrentTarget( iZoneOneBase );
			}
			else
			{
				iTop = DetermineYPixelForCurrentTarget( iZoneOneBase );
				iBottom = DetermineYPixelFrom( fValue );
			}

			if ( iBottom < 0 || iTop < 0 )
				return new Rectangle( 0 , 0 , 0 , 0 );

			int iHeight = iBottom - iTop;

			return new Rectangle( iStartX , iTop , iWidth , iHeight );
		}

		/// <summary>
		/// Calculates the Y location on the graph for the specific zone.
		/// This y location is the zone's target.
		/// </summary>
		/// <param name="iZoneOneBase">Zone index one base</param>
		protected int DetermineYPixelForCurrentTarget( int iZoneOneBase )
		{
			return DetermineYPixelFrom( (float)m_model.GetCurrentTargetBasedOnMode( iZoneOneBase ) );
		}

		protected int DetermineYPixelExpandedDifferenceFrom( float fLocY )
		{
			float fMax = (float)GetDiffMaxGraphRange();
			float fMin = (float)GetDiffMinGraphRange();
			float fRange = fMax - fMin;

			return DetermineYPixelExpandedFrom( fLocY , fMax , fMin , fRange );
		}

		protected int DetermineYPixelExpandedAbsoluteFrom( float fLocY )
		{
			float fMax = (float)GetAbsMaxGraphRange();
			float fMin = (float)GetAbsMinGraphRange();
			float fRange = fMax - fMin;

			return DetermineYPixelExpandedFrom( fLocY , fMax , fMin , fRange );
		}

		protected virtual int DetermineYPixelExpandedFrom( float fLocY , float fMax , float fMin , float fRange )
		{
			// We need to take off the area used for keys, because we want the range of Y values
			// to map to the region under the keys
			int heightOfGraphableArea = this.Height - KeyNumberAreaHeight;

			if ( Compare.IsEqual( fRange , 0d , 0.001 ) )
			{
				// -1 marks a zero range; DetermineRectangleForNonExpandedDifferenceValue treats
				// any negative Y as nothing to draw.
				return -1; // Causes problems if this is returned as zero.  We should never reach
			}

			// Maps fMin to the bottom of the panel and fMax to just under the key number strip,
			// e.g. height 225, strip 25, range -2..2: value 1 gives 25 + 200 - 150 = 75.
			return ( KeyNumberAreaHeight + heightOfGraphableArea - (int)( ( fLocY - fMin ) / fRange * heightOfGraphableArea ) );
		}

		protected int DetermineYPixelFrom( float fLocY )
		{
			if ( m_model.DifferenceMode )
			{
				return DetermineYPixelExpandedDifferenceFrom( fLocY );
			}
			return DetermineYPixelExpandedAbsoluteFrom( fLocY );
		}

		protected virtual int MaxYPixelInGraphArea()
		{
			// The first usable row is one below the key number strip so bars do not cover the
			// strip's divider.
			return KeyNumberAreaHeight + 1; // The Y offset of the graph under the Key Number Area.
		}

		protected virtual int MinYPixelInGraphArea()
		{
			return (int)GraphHeight;
		}

		/// <summary>
		/// Calculates where the start of a zone bar should be based on the zone index.
		/// </summary>
		/// <param name="iZoneIndex">The index of the zone ( 0 based )</param>
		/// <returns>Returns the start of a zone bar.</returns>
		protected int DetermineBeginningXPixelOf( int iZoneIndex )
		{
			return GetRelativeZoneIndex( iZoneIndex , m_iFirstPrintedZone , m_iLastPrintedZone , ZonesAscending ) * DetermineZoneWidthOnGraph();
		}

		/// <summary>
		/// Calculates where the ending of a zone bar should be based on the zone index.
		/// </summary>
		/// <param name="iZoneIndex">The index of the zone ( 0 based )</param>
		/// <returns>Returns the ending of a zone bar.</returns>
		protected int DetermineEndingXPixelOf( int iZoneIndex )
		{
			return GetRelativeZoneIndex( iZoneIndex , m_iFirstPrintedZone , m_iLastPrintedZone , ZonesAscending ) * DetermineZoneWidthOnGraph() + DetermineZoneWidthOnGraph();
		}

		/// <summary>
		/// Determines how wide a zone bar is by dividing the total width of the graph by how many zones
		/// are on the sheet.
		/// </summary>
		/// <returns>The width of a zone bar.</returns>
		protected int DetermineZoneWidthOnGraph()
		{
			// Integer truncation leaves up to NumberOfDisplayedZones-1 units unused at the right
			// edge, e.g. 1000/30 gives 33 and 990 units drawn.
			return (int)( GraphWidth / NumberOfDisplayedZones() );
		}

		protected int NumberOfDisplayedZones()
		{
			// Inclusive range, so first 5 and last 12 gives 8 zones; if last is below first this
			// is zero or negative and the zone width division fails or goes negative.
			return m_iLastPrintedZone - m_iFirstPrintedZone + 1;
		}

		private int GetKeyWidth( int iZoneNumber )
		{
			return iZoneNumber > 9 ? m_iKeyNumberLargeWidth : m_iKeyNumberWidth;
		}

		/// <summary>
		/// Calculates the Starting Point of the Key Number text
		/// </summary>
		/// <param name="iZoneIndex">The index of the zone (0 based)</param>
		/// <returns>Returns the point of where to start drawing the text for the Key Number</returns>
		protected Point DetermineStartPosKeyNumber( int iZoneIndex )
		{
			int iKeyWidth = GetKeyWidth( iZoneIndex + 1 );
			return new Point( DetermineCenterOfZoneX( iZoneIndex ) - iKeyWidth / 2 , 0 );
		}

		/// <summary>
		/// Calculate the center Y point of the graphical rendering region ( The region underneath the Key Numbers Line ) .
		/// We can use to draw Dud or Nil lines, as well as some other things.
		/// </summary>
		/// <returns>The middle Y value for the Graphical Region</returns>
		protected virtual int GetCenterYOfGraphicalRegion()
		{
			return (int)( ( GraphHeight - KeyNumberAreaHeight ) / 2.0f ) + KeyNumberAreaHeight;
		}

		/// <summary>
		/// Calculate the center X value from the zone index.
		/// </summary>
		/// <param name="iZoneIndex">The Zone Index</param>
		/// <returns>The center X value to use.</returns>
		protected int DetermineCenterOfZoneX( int iZoneIndex )
		{
			return GetRelativeZoneIndex( iZoneIndex , m_iFirstPrintedZone , m_iLastPrintedZone , ZonesAscending ) * DetermineZoneWidthOnGraph() + DetermineZoneWidthOnGraph() / 2;
		}

		protected int GetRelativeZoneIndex( int iZoneIndex , int iFirstDisplayedZoneNumber, int iLastDisplayedZoneNumber , bool bZonesAscending )
		{
			if ( bZonesAscending )
			{
				// The first displayed zone goes in slot 0, e.g. first 5 and index 4 gives slot 0.
				return iZoneIndex + 1 - iFirstDisplayedZoneNumber;
			}
			// Descending panels place the last displayed zone in slot 0, e.g. last 12 and index 11
			// gives slot 0, index 4 gives slot 7.
			return iLastDisplayedZoneNumber - iZoneIndex - 1;
		}

		private int GetRelativeZoneIndexForValue( int iZoneIndex , bool bZonesAscending )
		{
			if ( bZonesAscending )
				return iZoneIndex;
			// This mirrors over all model zones, not over the displayed range, so with 24 zones
			// index 0 reads zone 24.
			return m_model.Zones - iZoneIndex - 1;
		}

		protected void ModifyRectangleToFitWithinGraphArea( int iZoneOneBased , ref Rectangle rect )
		{
			if ( m_model.DifferenceMode )
				ModifyRectangleToFitWithinGraphAreaDifferenceMode( iZoneOneBased , ref rect );
			else
				ModifyRectangleToFitWithinGraphAreaActualMode( ref rect );
		}

		protected void ModifyRectangleToFitWithinGraphAreaActualMode( ref Rectangle rect )
		{
			if ( rect.Y < MaxYPixelInGraphArea() )
			{
				rect.Y = MaxYPixelInGraphArea();
			}
			// Clips the bottom edge only after Y has moved down, so the height is measured from
			// the clamped top.
			if ( rect.Y + rect.Height > MinYPixelInGraphArea() )
			{
				rect.Height = MinYPixelInGraphArea() - rect.Y;
			}
		}

        /// <summary>
        /// Modify a rectangle to fit within the graph area.  The rectangle drawing is 
        /// expanded value.
        /// </summary>
        /// <param name="iZoneOneBase">The zone to calculate the target from</param>
        /// <param name="rect">The rectangle in which to modify its location and height.</param>
		protected void ModifyRectangleToFitWithinGraphAreaDifferenceMode( int iZoneOneBase , ref Rectangle rect )
		{
			// A top above the target means the bar grows upward from the target, so only its top
			// can leave the graph; otherwise only its bottom can.
			if ( rect.Y < DetermineYPixelForCurrentTarget ( iZoneOneBase ) )
			{
				// From the top of the graph, to the target. ( We need it to be within the top, and shorter ).
				if ( rect.Y < MaxYPixelInGraphArea() )
				{
					// Shorten by the part cut off above the graph before moving Y down, so the
					// bottom edge stays where it was.
					rect.Height = rect.Height - ( MaxYPixelInGraphArea() - rect.Y );
					rect.Y = MaxYPixelInGraphArea();
				}
			}
			else
			{
				// From the target to the bottom of the graph. ( We need it to not spill out the bottom of the graph )
				if ( rect.Y + rect.Height > MinYPixelInGraphArea() )
				{
					rect.Height = MinYPixelInGraphArea() - rect.Y;
				}
			}
		}

		protected double GetAbsMaxGraphRange()
		{
            // Sets GetAbsMaxGraphRange = To 2 times the Target for the first zone
			return m_model.GetActualTarget(1) * 2d;
		}

		protected virtual double GetAbsMinGraphRange()
		{
			return 0;
		}

		protected virtual double GetDiffMaxGraphRange()
		{
			// The difference scale is symmetric around zero at 1.4 times the control delta, e.g.
			// delta 0.1 gives -0.14..0.14, leaving room above the control lines.
			return m_model.ControlToleranceDelta * GRAPH_RANGE_DIFFERENCE_BUFFER_FACTOR;
		}

		protected virtual double GetDiffMinGraphRange()
		{
			return -1 * m_model.ControlToleranceDelta * GRAPH_RANGE_DIFFERENCE_BUFFER_FACTOR;
		}

		protected void AddGraphValue( int iZoneBaseOne , double[] dValues , double[] diffValues , EToleranceStatus[] eToleranceStatuses , bool bIsDud )
		{
			// Runs on the control's creating thread so the model and Refresh are touched only from
			// the UI thread, whatever thread the reading arrives on.
			SynchronizedInvokeHelper.ExecuteOnCreateThread( this , new MethodInvoker( delegate
			{
				int iZoneIndex = iZoneBaseOne - 1;

				// A repeated value for a zone is logged but still replaces the old one.
				if ( ! m_model[ iZoneIndex ].IsEmpty() )
				{
					// Don't write over an existing value, but try to maintain functionality.
					ATSIIScanLogger.LogWarning( string.Format( "A Value already exists for Zone:  {0}, and Target:  {1}" , 
						iZoneBaseOne , 
						m_model.GetActualTarget( iZoneBaseOne ) ) );
				}

				TGraphValue newGraphValue = new TGraphValue( dValues , diffValues , eToleranceStatuses , bIsDud );
				m_model[ iZoneIndex ] = newGraphValue;

				// With a static flag set to false, bulk loads can fill every zone and repaint once
				// instead of once per value.
				if ( m_sbReDrawGraphOnNewValue )
				{
					Refresh();
				}
			} ) );
		}

		protected static bool ZoneNumberIsOdd( int iZoneNumber )
		{
			return ( iZoneNumber % 2 ) > 0;
		}

		public virtual float GetCurrentRoundedValue( int iZoneOneBase )
		{
			return GetCurrentRoundedValue( m_model.GetValuesForMode( m_model[ iZoneOneBase - 1 ] )[ 0 ] );
		}

		/// <summary>
		/// Correctly rounds off numbers for rounded colors.
		/// Under application form rounding.
		/// </summary>
		/// <param name="dValue">Passes in the current value based on Graph Model.</param>
		/// <returns>The rounded value that color numbers are based on</returns>
		protected float GetCurrentRoundedValue( double dValue )
		{
			return (float)MathEx.Round( dValue , ATSIIConstants.NUM_SIG_DIGITS );
		}

		protected virtual EToleranceStatus GetStatusForZone( int iZoneOneBased )
		{
			TGraphValue data = m_model.GetDataForZone( iZoneOneBased - 1 );

			// Zones with no statuses count as -1 so they never raise the maximum.
			if ( null == data.eToleranceStatuses )
				return (EToleranceStatus)INVALID_TOLERANCE_STATUS;

			return data.eToleranceStatuses[ 0 ];
		}

		protected StringFormat CenteredStringFormat
		{
			get
			{
				return centeredStringFormat;
			}
		}

		#endregion Protected Methods

        #region Component Designer generated code
        private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PnlInsightGraph));
			this.m_lblNoScanData = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this.SuspendLayout();
			// 
			// m_lblNoScanData
			// 
			this.m_lblNoScanData.AccessibleDescription = resources.GetString("m_lblNoScanData.AccessibleDescription");
			this.m_lblNoScanData.AccessibleName = resources.GetString("m_lblNoScanData.AccessibleName");
			this.m_lblNoScanData.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblNoScanData.Anchor")));
			this.m_lblNoScanData.AutoSize = ((bool)(resources.GetObject("m_lblNoScanData.AutoSize")));
			this.m_lblNoScanData.BackColor = System.Drawing.Color.White;
			this.m_lblNoScanData.BorderColor = System.Drawing.Color.Red;
			this.m_lblNoScanData.CausesValidation = false;
			this.m_lblNoScanData.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblNoScanData.Dock")));
			this.m_lblNoScanData.Enabled = ((bool)(resources.GetObject("m_lblNoScanData.Enabled")));
			this.m_lblNoScanData.Font = ((System.Drawing.Font)(resources.GetObject("m_lblNoScanData.Font")));
			this.m_lblNoScanData.ForeColor = System.Drawing.Color.Black;
			this.m_lblNoScanData.Image = ((System.Drawing.Image)(resources.GetObject("m_lblNoScanData.Image")));
			this.m_lblNoScanData.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblNoScanData.ImageAlign")));
			this.m_lblNoScanData.ImageIndex = ((int)(resources.GetObject("m_lblNoScanData.ImageIndex")));
			this.m_lblNoScanData.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblNoScanData.ImeMode")));
			this.m_lblNoScanData.Location = ((System.Drawing.Point)(resources.GetObject("m_lblNoScanData.Location")));
			this.m_lblNoScanData.Name = "m_lblNoScanData";
			this.m_lblNoScanData.PaintBorder = false;
			this.m_lblNoScanData.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblNoScanData.RightToLeft")));
			this.m_lblNoScanData.Size = ((System.Drawing.Size)(resources.GetObject("m_lblNoScanData.Size")));
			this.m_lblNoScanData.TabIndex = ((int)(resources.GetObject("m_lblNoScanData.TabIndex")));
			this.m_lblNoScanData.Text = resources.GetString("m_lblNoScanData.Text");
			this.m_lblNoScanData.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblNoScanData.TextAlign")));
			this.m_lblNoScanData.Visible = ((bool)(resources.GetObject("m_lblNoScanData.Visible")));
			this.m_lblNoScanData.AlraLioFontSize = AlraLio.UI.EFontSize.TextRegular;
			this.m_lblNoScanData.AlraLioFontType = AlraLio.UI.EFontType.Default;
			// 
			// PnlInsightGraph
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.m_lblNoScanData);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PnlInsightGraph";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
        #endregion
        public override void Scale() 
        {
            base.Scale();

            // Scale multiplies the current values, so each call scales them again; calling it
            // twice applies the factor twice.
            m_iHeightOfKeyNumberArea = (int) ( KeyNumberAreaHeight * ScreenResolution.GetScaleFactorY() );
            m_iKeyNumberWidth = (int) ( m_iKeyNumberWidth * ScreenResolution.GetScaleFactorX() );
            // Fonts will handle themselves
            m_iKeyNumberLargeWidth = (int) ( m_iKeyNumberLargeWidth * ScreenResolution.GetScaleFactorX() );
            m_iHeightOfValues = (int) ( m_iHeightOfValues * ScreenResolution.GetScaleFactorY() );
            m_iValuesTextLength = (int) ( m_iValuesTextLength * ScreenResolution.GetScaleFactorY() );
            m_iValuesTextYOffset = (int) ( m_iValuesTextYOffset * ScreenResolution.GetScaleFactorY() );
            m_iValuesXOffset = (int) ( m_iValuesXOffset * ScreenResolution.GetScaleFactorX() );
        }
	}
}
