/*
 * Builds one ink's information panel beside a graph: the calculation and ink names, the
 * measurement condition, the ink-well numbers, tint percentages, a pass/warn/fail icon with the
 * average value, and the target and tolerance labels stacked down the right edge. Callers push
 * values through the properties and setters, and most of these wrap their work in
 * SynchronizedInvokeHelper.ExecuteOnCreateThread. The four visibility setters for the tolerance
 * labels, and the tolerance status, use Invoke with delegates wired in Init instead. A click on
 * the panel is split by a vertical separator: to its left it raises ExpandArrowClicked, to its
 * right TargetSelected. Layout depends on the panel's Height, so SetHeight re-places the left-edge
 * stack, the icon and the average labels, and IsEnoughRoomForTintPercentLabelAndTargetLabel
 * decides whether the tint and target labels can both be shown.
 */
using System.Drawing;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Text;

using ATSIICore;
using ATSIICore.TargetTolerance;
using AlraLio.UI;
using AlraLio.Utility;
using AlraLio.UI.Scalable.Control;

namespace ATSII.Graphs.UI
{
    public partial class PnlInsightInkInformation : ScalablePanel, IHighlightable
    {
        #region Members
        /// <summary>
        /// Delegate type that OutOfToleranceStatus passes to Invoke when the setter runs off the
        /// picture box's thread; its instance is pointed at OutOfToleranceChanged in
        /// InitializeThreadSafeListeners.
        /// </summary>
        private delegate void OutOfToleranceWarningVisibleChanged(EToleranceStatus status);
        private OutOfToleranceWarningVisibleChanged m_eOutOfToleranceWarningVisibleChanged;

        /// <summary>
        /// Backs IsExpandable; when false, OnExpandRequestClicked raises nothing, so the arrow and
        /// the left-side labels stop expanding the graph.
        /// </summary>
        private bool m_bExpandable = true;

        //Graph Expand Events
        public delegate void ExpandArrowClickedDelegate();
        /// <summary>
        /// Raised by OnExpandRequestClicked, which the designer wires to the arrow, the
        /// calculation, ink-number, target-value and average-value labels, and to clicks left of
        /// the target separator.
        /// </summary>
        public event ExpandArrowClickedDelegate ExpandArrowClicked;
        /// <summary>
        /// Raised only when the out-of-tolerance icon is clicked, through OnDiagnosticExpand.
        /// </summary>
        public event GenericEventHandler ExpandDiagnosticClicked;

        /// <summary>
        /// Raised by OnSelectTargetEvent from the tolerance and target-line labels and from clicks
        /// right of the separator, unless GetSCSLockJob reports true.
        /// </summary>
        public event GenericEventHandler TargetSelected;

        /// <summary>
        /// Pens used by the paint overrides: a 4-pixel grey line along the right edge, a 2-pixel
        /// black line along the bottom, and the 1-pixel grey separator drawn in OnPaintBackground.
        /// </summary>
        readonly Pen m_pnButtonShadow = new Pen(Color.FromArgb(102, 102, 102), 4);
        readonly Pen m_pnBorder = new Pen(Color.FromArgb(0, 0, 0), 2);
        readonly Pen m_pnTargetSeparator = new Pen(Color.Gray, 1);

        /// <summary>
        /// Highlight reads its state back from the target line's ForeColor, so no other label may
        /// be given this colour as a normal text colour.
        /// </summary>
        private readonly Color HIGHLIGHTED_COLOR = Color.Red;
        /// <summary>
        /// Alpha applied to the ink-number text colour in SetComponentsToHaveAppropriateTextColor;
        /// 102 out of 255 gives about 40% opacity.
        /// </summary>
        private const int OPACITY_INKWELLNUMBER = 102;

        /// <summary>
        /// Six fonts for the ink-number label, chosen by GetInkWellFontForInkWells from the count
        /// of used wells (one to three) and whether any well number is above 9.
        /// </summary>
        private readonly Font m_fntInkWellUnitLabelOneInkWell = ScalableFontFactory.CreateFont(EFontType.eCondensed, EFontSize.eLarge, EFontStyle.eRegular);
        private readonly Font m_fntInkWellUnitLabelOneInkWellMultiDigits =ScalableFontFactory.CreateFont(EFontType.eCondensed, EFontSize.eLarge, EFontStyle.eRegular);
        private readonly Font m_fntInkWellUnitLabelTwoInkWell =ScalableFontFactory.CreateFont(EFontType.eCondensed, EFontSize.eMedium, EFontStyle.eRegular);
        private readonly Font m_fntInkWellUnitLabelTwoInkWellMultiDigits = ScalableFontFactory.CreateFont(EFontType.eCondensed, EFontSize.eSmall, EFontStyle.eRegular);
        private readonly Font m_fntInkWellUnitLabelThreeInkWell =ScalableFontFactory.CreateFont(EFontType.eCondensed, EFontSize.eNormal, EFontStyle.eRegular);
        private readonly Font m_fntInkWellUnitLabelThreeInkWellMultiDigits = ScalableFontFactory.CreateFont(EFontType.eNormal, EFontSize.eSmallest, EFontStyle.eItalic);

        /// <summary>
        /// Three slots, one per ink well; -1 marks an unused slot. The zeros it starts with are
        /// replaced whenever InkWellNumbers is assigned, and the helper methods reject any array
        /// whose length is not 3.
        /// </summary>
        private int[] m_iInkWellNumbers = new int[3];

        /// <summary>
        /// Tint-label fonts chosen in the TintPercents setter by how many percentages ended up in
        /// the text.
        /// </summary>
        private readonly Font m_fntTintPercentsOneTint = ScalableFontFactory.CreateFont(EFontType.eNormal, EFontSize.eNormal, EFontStyle.eItalic);
        private readonly Font m_fntTintPercentsTwoTints = ScalableFontFactory.CreateFont(EFontType.eNormal, EFontSize.eSmall, EFontStyle.eItalic);
        private readonly Font m_fntTintPercentsThreeTints = ScalableFontFactory.CreateFont(EFontType.eNormal, EFontSize.eTiny, EFontStyle.eItalic);

        /// <summary>
        /// Highest status seen since the last reset to eUnknown; the OutOfToleranceStatus setter
        /// only ever raises it or resets it.
        /// </summary>
        private EToleranceStatus m_toleranceStatus = EToleranceStatus.eUnknown;

        /// <summary>
        /// InitializeAverageLabel compares only its length with the designer-loaded symbol text,
        /// never its characters.
        /// </summary>
        private const string XBAR_DEFAULT_LABEL = "x:";
        #endregion Members

        #region Properties
        public PnlGraph Graph { get; set; }

        /// <summary>
        /// Vertical gap in pixels between the bottom of the tolerance icon and the average symbol
        /// and value labels, applied in SetHeight.
        /// </summary>
        protected const int VERTICAL_PADDING_ALERT_AVERAGE = 5;
        
        /// <summary>
        /// Stays false while InitializeComponent runs, so the designer's own BackColor assignment
        /// does not trigger the recolouring in the BackColor override.
        /// </summary>
        private bool m_bComponentsInitialized = false;

        /// <summary>
        /// Icons for the tolerance picture box, read from the resource manager when the object is
        /// constructed; the default constructor sets all of them to null when the ini file asks to
        /// hide them.
        /// </summary>
        private Image imgPass = (Image)PressToolStrings.ResourceManager.GetObject("imgPassMedium");
        private Image imgWarn = (Image)PressToolStrings.ResourceManager.GetObject("imgWarnMedium");
        private Image imgFail = (Image)PressToolStrings.ResourceManager.GetObject("imgFailMedium");
        private Image imgNA = (Image)PressToolStrings.ResourceManager.GetObject("imgNA");
        private bool isHideImages;

        #endregion Properties

        #region Constructors
        /// <summary>
        /// Default constructor. The tolerance labels are set up after Init so their controls exist,
        /// and the ini setting is read afterwards, so the icons are cleared before any status is
        /// shown.
        /// </summary>
        public PnlInsightInkInformation()
        {
            Init();
            InitToleranceLabels();

            isHideImages = ATSIIAppsHelper.GetATS2IniFile().IsHidePassFailImages();
            // When this is true the icons are null, and OutOfToleranceChanged then sets the
            // picture box's Image to null, leaving it empty for every status.
            if (isHideImages)
            {
                imgPass = null;
                imgWarn = null;
                imgFail = null;
                imgNA = null;
            }
        }

        /// <summary>
        /// These accessors expose the average labels' position and size to derived panels, which
        /// lay out their own controls against them.
        /// </summary>
        protected Point GetAverageValueLocation()
        {
            return m_lblAverageValue.Location;
        }

        protected Point GetAverageSymbolLocation()
        {
            return m_lblAverageSymbol.Location;
        }

        protected int GetAverageSymbolWidth()
        {
            return m_lblAverageSymbol.Width;
        }

        protected int GetAverageValueHeight()
        {
            return m_lblAverageValue.Height;
        }

        /// <summary>
        /// Shared by the tolerance and target-line labels and by right-side panel clicks; nothing
        /// is raised when there is no subscriber or when JobContainer's GetSCSLockJob returns true.
        /// </summary>
        protected void OnSelectTargetEvent(object sender, EventArgs e)
        {
            if (TargetSelected != null && !JobContainer.GetInstance().GetSCSLockJob())
            {
                TargetSelected();
            }
        }

        /// <summary>
        /// Splits a panel click at the separator's X coordinate. For example, with the average
        /// label at X 60 and 40 pixels wide the split is at 101: a click at X 101 or more selects
        /// the target, and one at X 100 or less asks to expand.
        /// </summary>
        private void OnMainPanelClicked(object sender, MouseEventArgs e)
        {
            if (e.X >= GetXStartPositionOfTargetArea())
            {
                OnSelectTargetEvent(sender, e);
            }
            else
            {
                OnExpandRequestClicked(sender, e);
            }
        }

        private int GetXStartPositionOfTargetArea()
        {
            // One pixel right of the average-value label's right edge; OnPaintBackground draws the
            // separator line at this same X, so the click split and the visible line stay
            // together.
            return m_lblAverageValue.Location.X + m_lblAverageValue.Width + 1;
        }

        /// <summary>
        /// Builds a panel from explicit values. Only the control tolerance is given, so
        /// SetTargetToleranceLabels receives zero for the action tolerance and its positions, and
        /// the target is formatted with ATSIIConstants.NUM_SIG_DIGITS decimals.
        /// </summary>
        public PnlInsightInkInformation(string strCalculation, int[] iInkNumbers, Color colorInk, float fControlTolerance,
            int iControlToleranceMaxLocY, int iControlToleranceMinLocY, float fTarget, int iTargetLocY)
        {
            Init();
            
            InkColor = colorInk;
            m_lblCalculation.Text = strCalculation;
            InkWellNumbers = iInkNumbers;
            SetTargetToleranceLabels(fControlTolerance, iControlToleranceMaxLocY, iControlToleranceMinLocY, 
                0, 0, 0, fTarget.ToString("N" + ATSIIConstants.NUM_SIG_DIGITS), iTargetLocY);
            // Runs after SetTargetToleranceLabels has set each label's visibility from its
            // position, and sets the control labels visible and the action labels hidden whatever
            // those positions were.
            InitToleranceLabels();

            // Assigning eUnknown always replaces the stored status, so this resets the status and
            // refreshes the icon, which is the not-available icon here when both control tolerance
            // labels read zero.
            OutOfToleranceStatus = EToleranceStatus.eUnknown;
            TintPercentVisible = false;

            PantoneLiveOKVisible = false;
            PantoneLiveExpiredVisible = false;
            PantoneLiveLogoVisible = false;
        }

        /// <summary>
        /// InitializeComponent must run first, because every later step uses the designer's
        /// controls. The listeners are wired before any thread-switching setter can Invoke them,
        /// and the VisibleChanged handlers are attached last, so designer-time visibility changes
        /// do not fire them.
        /// </summary>
        private void Init()
        {
            InitializeComponent();
            
            InitializeThreadSafeListeners();

            InitializeAverageLabel();

            m_bComponentsInitialized = true;

            m_lblTint.VisibleChanged += OnTintLabelVisibleChanged;
            m_lblTargetValue.VisibleChanged += OnTargetValueVisibleChanged;
        }

        /// <summary>
        /// Lays out the left-hand column under the calculation label, which is why SetHeight calls
        /// this only after placing the calculation and measurement-condition labels.
        /// </summary>
        private void AdjustLocationOfLeftEdgeControls(bool tintPercentVisible)
        {
            // Puts the measurement condition directly under the calculation label; the tint and
            // target positions below are measured from it.
            _lblMeasurementCondition.Location =
                new Point(_lblMeasurementCondition.Location.X,
                         m_lblCalculation.Location.Y + m_lblCalculation.Height);
            
            // When space is short, only one of tint or target can be shown: the tint takes the
            // slot right of the measurement condition, on the row just under the calculation
            // label, and the target is hidden. With no tint, the target takes that slot instead.
            if (IsEnoughRoomForTintPercentLabelAndTargetLabel() == false)
            {
                if (tintPercentVisible)
                {
                    m_lblTargetValue.Visible = false;
                    m_lblTint.Location = new Point(
                        _lblMeasurementCondition.Width + _lblMeasurementCondition.Location.X + 1,
                        m_lblCalculation.Location.Y + m_lblCalculation.Height);
                }
                else
                {
                    m_lblTargetValue.Location = new Point(
                        _lblMeasurementCondition.Width + _lblMeasurementCondition.Location.X + 1,
                        m_lblCalculation.Location.Y + m_lblCalculation.Height);
                }
                return;
            }
            // With enough room, the tint goes right of the measurement condition one row further
            // down, and the target stacks under it or, with no tint, directly under the
            // measurement condition.
            if (tintPercentVisible)
            {
                m_lblTint.Location = new Point(
                    _lblMeasurementCondition.Width + _lblMeasurementCondition.Location.X + 1,
                    _lblMeasurementCondition.Location.Y + _lblMeasurementCondition.Height);
                m_lblTargetValue.Location = new Point(m_lblTargetValue.Location.X,m_lblTint.Location.Y + m_lblTint.Height );
            }
            else
            {
                m_lblTargetValue.Location = new Point(m_lblTargetValue.Location.X,
                _lblMeasurementCondition.Location.Y + _lblMeasurementCondition.Height);
            }
        }

        /// <summary>
        /// Hiding the target inside this handler raises VisibleChanged again; on that second pass
        /// the target is no longer visible, so the handler does nothing more.
        /// </summary>
        private void OnTargetValueVisibleChanged(object sender, EventArgs e)
        {
            // The tint has priority: if both labels become visible without room for both, the
            // target is hidden again at once.
            if (IsEnoughRoomForTintPercentLabelAndTargetLabel() == false && m_lblTint.Visible && m_lblTargetValue.Visible)
            {
                m_lblTargetValue.Visible = false;
            }
            if (m_lblTargetValue.Visible)
            {
                if (m_lblTint.Visible)
                {
                    m_lblTargetValue.Location = new Point(m_lblTargetValue.Location.X, m_lblTint.Location.Y + m_lblTint.Height);
                }
                else
                {
                    m_lblTargetValue.Location = new Point(m_lblTargetValue.Location.X,
                    _lblMeasurementCondition.Location.Y + _lblMeasurementCondition.Height);
                }
            }
        }

        /// <summary>
        /// Keeps the target under the tint whenever the tint is shown or hidden, with the same rule
        /// as AdjustLocationOfLeftEdgeControls: when space is short the tint wins the slot next to
        /// the measurement condition and the target is hidden.
        /// </summary>
        private void OnTintLabelVisibleChanged(object sender, EventArgs e)
        {
            
            if (IsEnoughRoomForTintPercentLabelAndTargetLabel() == false)
            {
                if (m_lblTint.Visible)
                {
                    m_lblTargetValue.Visible = false;
                    m_lblTint.Location = new Point(
                        _lblMeasurementCondition.Width + _lblMeasurementCondition.Location.X + 1,
                        m_lblCalculation.Location.Y + m_lblCalculation.Height);
                }
                else
                {
                    // Short on space and no tint: the target moves up to the row just under the
                    // calculation label, keeping its X.
                    m_lblTargetValue.Location = new Point(m_lblTargetValue.Location.X,
                       m_lblCalculation.Location.Y + m_lblCalculation.Height);
                }
                return;
            }
            // With room, the tint sits beside the measurement condition on the row under the
            // calculation label, and the target goes below the tint.
            m_lblTint.Location = new Point(
                _lblMeasurementCondition.Width + _lblMeasurementCondition.Location.X + 1,
                m_lblCalculation.Location.Y + m_lblCalculation.Height);
            m_lblTargetValue.Location = new Point(m_lblTargetValue.Location.X, m_lblTint.Location.Y + m_lblTint.Height);
        }

       
        /// <summary>
        /// Starting state: the control tolerance pair is shown and the action pair is hidden. Later
        /// calls to SetTargetToleranceLabels set each label's visibility again from its position.
        /// </summary>
        private void InitToleranceLabels()
        {
            ControlLabelVisible = true;
            ActionLabelVisible = false;
        }


        /// <summary>
        /// Virtual so derived panels can lay out the average symbol their own way; this version
        /// rewrites the symbol only when the designer text has the expected length.
        /// </summary>
        protected virtual void InitializeAverageLabel()
        {
            if (XBAR_DEFAULT_LABEL.Length.Equals(m_lblAverageSymbol.Text.Length))
            {
                // The new font keeps the current point size, so the label's scaled size is kept
                // while the typeface changes.
                m_lblAverageSymbol.Font = new Font("Symbol", m_lblAverageSymbol.Font.Size);
                m_lblAverageSymbol.Text = "`´ :";     // x-bar with color and a colon. 
            }
        }
        /// <summary>
        /// Points each private delegate at its own setter, so that when a setter finds
        /// InvokeRequired it can Invoke the delegate and run itself again on the control's thread.
        /// </summary>
        private void InitializeThreadSafeListeners()
        {
            m_eOutOfToleranceWarningVisibleChanged += OutOfToleranceChanged;
            
            m_eTargetLineVisibleDelegate += SetTargetLineVisible;
            m_eActionToleranceMaxVisibleDelegate += SetActionToleranceMaxVisible;
            m_eActionToleranceMinVisibleDelegate += SetActionToleranceMinVisible;
            m_eControlToleranceMaxVisibleDelegate += SetControlToleranceMaxVisible;
            m_eControlToleranceMinVisibleDelegate += SetControlToleranceMinVisible;
        }

        /// <summary>
        /// Every new position depends on the new Height, and the positions that depend on the old
        /// one are read first. The calls run in a set order: left column, then the arrow and ink
        /// number, then the PantoneLive icons, then AdjustLocationOfLeftEdgeControls, then the
        /// tolerance icon and the average labels.
        /// </summary>
        public virtual void SetHeight(int iNewHeight)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
            {
                // Captured before Height changes: the icon's old position and height, and the
                // panel's old height, which sets the expand arrow's distance from the bottom.
                Point pOldLocation = m_pctrbxOutOfTolerance.Location;
                int iOldHeight = m_pctrbxOutOfTolerance.Height;
                int iOldPanelHeight = Height;
                Height = iNewHeight;


                m_lblCalculation.Location = new Point(1, 2);
                // Only the X of these labels is pinned to 1; their Y keeps whatever the designer
                // or an earlier layout gave them.
                _lblMeasurementCondition.Location = new Point(1, _lblMeasurementCondition.Location.Y);
                
                m_lblInkName.Location = new Point(1, m_lblInkName.Location.Y);
                
                // keeps the tint label next to the measurementCondition label
                m_lblTint.Location = new Point(_lblMeasurementCondition.Location.X + _lblMeasurementCondition.Width + 10, m_lblTint.Location.Y);

                // This should keep the target label above the InkName label.
                m_lblTargetValue.Location = new Point(1, m_lblTint.Location.Y + m_lblTint.Height); 

                // Change items for new size
                
                Point originalLocation = m_pnlExpandArrow.Location;
                // Keeps the arrow at the same distance from the bottom. For example, an old height
                // of 120 with the arrow at Y 100 gives 20, so a new height of 80 puts the arrow at
                // Y 60.
                int distFromBottomForPanelLabels = iOldPanelHeight - originalLocation.Y; // Calc the Distance from the Bottom of graph

                m_pnlExpandArrow.Location = new Point(1, Height - distFromBottomForPanelLabels);
                
                // The ink number sits right of the arrow with its bottom one pixel above the
                // panel's bottom edge.
                m_lblInkNumber.Location =new Point(m_pnlExpandArrow.Location.X + m_pnlExpandArrow.Width, Height - m_lblInkNumber.Height - 1);
                
                // Both PantoneLive icons share one spot one pixel under the ink name; their
                // Visible flags decide which one, if either, shows.
                _pantoneLiveOK.Location = new Point(1, m_lblInkName.Location.Y + m_lblInkName.Height + 1);
                _pantoneLiveExpired.Location = new Point(1, m_lblInkName.Location.Y + m_lblInkName.Height + 1);

                // Runs after the tint was moved 10 pixels right of the measurement condition. When
                // the tint is visible this call moves it again to a 1-pixel gap, so the 10-pixel
                // offset stays only while the tint is hidden.
                AdjustLocationOfLeftEdgeControls(TintPercentVisible);
                
                // Y position of out of tolerance circle & color average
                m_pctrbxOutOfTolerance.Location = new Point(pOldLocation.X, Height / 2 - iOldHeight / 2);
                // The average symbol and value go VERTICAL_PADDING_ALERT_AVERAGE below the centred
                // icon. With height 80 and a 24-pixel icon, the icon's Y is 40 - 12 = 28 and the
                // labels' Y is 28 + 24 + 5 = 57.
                m_lblAverageSymbol.Location = new Point(m_lblAverageSymbol.Location.X, m_pctrbxOutOfTolerance.Location.Y + m_pctrbxOutOfTolerance.Height + VERTICAL_PADDING_ALERT_AVERAGE);
                m_lblAverageValue.Location = new Point(m_lblAverageValue.Location.X, m_pctrbxOutOfTolerance.Location.Y + m_pctrbxOutOfTolerance.Height + VERTICAL_PADDING_ALERT_AVERAGE);
            }));

        }

        /// <summary>
        /// Adds up the heights of the six labels that can stack on the left and compares the total
        /// with the panel height; the result changes with SetHeight and with font sizes.
        /// </summary>
        private bool IsEnoughRoomForTintPercentLabelAndTargetLabel()
        {
            return (m_lblCalculation.Height + 
                    m_lblTint.Height + 
                    m_lblTargetValue.Height + 
                    m_lblInkNumber.Height + 
                    m_lblInkName.Height + 
                    _lblMeasurementCondition.Height <= Height);
        }


        /// <summary>
        /// Write-only. The stored status is raised, never lowered, except by eUnknown, which always
        /// resets it. Whatever is assigned, the icon is redrawn from the stored value, so a lower
        /// status does not change the icon until eUnknown is assigned first.
        /// </summary>
        public EToleranceStatus OutOfToleranceStatus
        {
            set
            {
                if (value == EToleranceStatus.eUnknown || value > m_toleranceStatus)
                {
                    m_toleranceStatus = value;
                }

                // The first branch Invokes the delegate wired in InitializeThreadSafeListeners;
                // both branches end in OutOfToleranceChanged with the stored status.
                if (m_pctrbxOutOfTolerance.InvokeRequired)
                {
                    m_pctrbxOutOfTolerance.Invoke(m_eOutOfToleranceWarningVisibleChanged, m_toleranceStatus);
                }
                else
                {
                    OutOfToleranceChanged(m_toleranceStatus);
                }
            }
        }

        /// <summary>
        /// Virtual so derived panels can change how status maps to an icon. Any status other than
        /// eWarning or eFail, eUnknown included, shows the pass image.
        /// </summary>
        protected virtual void OutOfToleranceChanged(EToleranceStatus status)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
            {
                double controlTolerance;
                // double.TryParse leaves 0 when parsing fails, so an empty or non-numeric label
                // counts as zero here.
                double.TryParse(m_lblControlToleranceMin.Text, out controlTolerance);
                double actionTolerance;
                double.TryParse(m_lblControlToleranceMax.Text, out actionTolerance);
                // With both control tolerance labels at zero there is nothing to judge against:
                // all tolerance labels and the average are hidden, the not-available image is
                // shown, and the status passed in is ignored.
                if (controlTolerance == 0 && actionTolerance == 0)
                {
                    ControlLabelVisible = false;
                    ActionLabelVisible = false;
                    SetAverageValueVisible(false);
                    m_pctrbxOutOfTolerance.Image = imgNA;
                    return;
                }
                switch (status)
                {
                    case EToleranceStatus.eWarning:
                        m_pctrbxOutOfTolerance.Image = imgWarn;
                        break;
                    case EToleranceStatus.eFail:
                        m_pctrbxOutOfTolerance.Image = imgFail;
                        break;
                    default:
                        m_pctrbxOutOfTolerance.Image = imgPass;
                        break;
                }

            }));
        }

        /// <summary>
        /// Write-only; sets both control tolerance labels, max and min, to the same visibility.
        /// </summary>
        public virtual bool ControlLabelVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    SetControlToleranceMaxVisible(value);
                    SetControlToleranceMinVisible(value);
                }));
            }
        }

        /// <summary>
        /// Write-only; sets both action tolerance labels, max and min, to the same visibility.
        /// </summary>
        public virtual bool ActionLabelVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    SetActionToleranceMaxVisible(value);
                    SetActionToleranceMinVisible(value);
                }));
            }
        }

        /// <summary>
        /// True points the arrow up and false points it down; IsExpandable's setter calls this with
        /// its new value.
        /// </summary>
        public void ExpandArrow(bool bExpand)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
            {
                if (bExpand)
                    m_pnlExpandArrow.SetArrowToUp();
                else
                    m_pnlExpandArrow.SetArrowToDown();
            }));
        }

        public bool ExpandArrowVisible
        {
            get
            {
                return m_pnlExpandArrow.Visible;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    m_pnlExpandArrow.Visible = value;
                }));
            }
        }

        /// <summary>
        /// Returns the arrow's GraphArrowDirectionDown flag directly, so it is true exactly when
        /// the arrow points down.
        /// </summary>
        public bool ExpandArrowExpanded
        {
            get
            {
                return m_pnlExpandArrow.GraphArrowDirectionDown;
            }
        }

        /// <summary>
        /// Adjusts all Y positions first, because the target and each tolerance label move
        /// depending on where the others are. The target is placed next, then the control pair,
        /// then the action pair; each setter also decides its label's visibility from its final Y.
        /// </summary>
        public void SetTargetToleranceLabels(double dControl, int iMaxControlLocY, int iMinControlLocY,
            double dAction, int iMaxActionLocY, int iMinActionLocY, string strTargetValue, int iTargetLocY)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
            {
                // Adjust tolerances (not the control Percentages)
                AdjustActionAndControlYLocations(ref iTargetLocY, ref iMaxControlLocY, ref iMinControlLocY, ref iMaxActionLocY, ref iMinActionLocY);

                SetTargetLabel(strTargetValue, iTargetLocY);
                SetControlLabels(dControl, iMaxControlLocY, iMinControlLocY);
                SetActionLabels(dAction, iMaxActionLocY, iMinActionLocY);
            }));
        }

        /// <summary>
        /// Each Y arrives as the pixel row of a line on the graph; subtracting half the label's
        /// height centres the label on that row. For example, a 14-pixel label for a line at Y 50
        /// is placed at Y 43.
        /// </summary>
        private void AdjustTargetToleranceYPosForSizeOfLabel(ref int iMaxControlLocY, ref int iMinControlLocY,
          ref int iMaxActionLocY, ref int iMinActionLocY, ref int iTargetLocY)
        {
            // Adjust for the size of the label (lblTargetLine is used to measure the size only)
            iMaxControlLocY = iMaxControlLocY - LabelYOffset(m_lblControlToleranceMax);
            iMinControlLocY = iMinControlLocY - LabelYOffset(m_lblControlToleranceMin);
            iMaxActionLocY = iMaxActionLocY - LabelYOffset(m_lblActionToleranceMax);
            iMinActionLocY = iMinActionLocY - LabelYOffset(m_lblActionToleranceMin);
            iTargetLocY = iTargetLocY - LabelYOffset(m_lblTargetLine);
        }

        /// <summary>
        /// Starting from the target, pushes labels apart so none overlap: the action max goes above
        /// the target, the action min below it, and the control pair outside those. For example,
        /// with the target at Y 50 and a 12-pixel action max label at Y 45, 45 + 12 &gt; 50, so the
        /// action max moves to 38.
        /// </summary>
        private void AdjustActionAndControlYLocations(ref int iTargetLocY, ref int iControlMaxLocY, ref int iControlMinLocY,
                                                      ref int iActionMaxLocY, ref int iActionMinLocY)
        {
            //All these calculations are based off the target line
            AdjustTargetToleranceYPosForSizeOfLabel(ref iControlMaxLocY, ref iControlMinLocY,
                                                     ref iActionMaxLocY, ref iActionMinLocY, ref iTargetLocY);

            // Action max label drawn below target (Necessary for when the graph is minimized)
            if (iActionMaxLocY + m_lblActionToleranceMax.Height > iTargetLocY)
                iActionMaxLocY = iTargetLocY - m_lblActionToleranceMax.Height;

            // Action min label drawn above target (Necessary for when the graph is minimized)
            if (iActionMinLocY < iTargetLocY + m_lblTargetLine.Height)
               iActionMinLocY = iTargetLocY + m_lblTargetLine.Height;

            // Control max label drawn below Action Max (Necessary for when the graph is really small)
            if (iControlMaxLocY + m_lblControlToleranceMax.Height > iActionMaxLocY)
                iControlMaxLocY = iActionMaxLocY - m_lblControlToleranceMax.Height;

            // Control min label drawn above action Min (Necessary for when the graph is really small)
            if (iControlMinLocY < iActionMinLocY + m_lblActionToleranceMin.Height)
                iControlMinLocY = iActionMinLocY + m_lblActionToleranceMin.Height;

            // iControlMaxLocY is passed by value, so the shifted value comes back as the return
            // value, while the other four change through ref.
            iControlMaxLocY = ShiftTargetToleranceLabelsIfOffGraph(iControlMaxLocY, ref iControlMinLocY, ref iActionMaxLocY, 
                ref iActionMinLocY, ref iTargetLocY);
        }

        /// <summary>
        /// If the lowest label's bottom goes past MaxYPixelLocationForGraphLabels, all five
        /// positions move up by the same amount. For example, with Height 100 the limit is 98; a
        /// control min at Y 95 with a 10-pixel measured height ends at 105, so every label moves up
        /// 7.
        /// </summary>
        private int ShiftTargetToleranceLabelsIfOffGraph(int iControlMaxLocY, ref int iControlMinLocY, ref int iActionMaxLocY,
            ref int iActionMinLocY, ref int iTargetLocY)
        {
            //If things are drawn off the bottom of the graph
            if (iControlMinLocY + m_lblActionToleranceMin.Height > MaxYPixelLocationForGraphLabels())
            {
                // Shift everything up (Necessary for when the graph is really small)
                int iDiffBetweenCurrAndMax = MaxYPixelLocationForGraphLabels() - (iControlMinLocY + m_lblActionToleranceMin.Height);
                iActionMaxLocY += iDiffBetweenCurrAndMax;
                iActionMinLocY += iDiffBetweenCurrAndMax;
                iTargetLocY += iDiffBetweenCurrAndMax;
                iControlMaxLocY += iDiffBetweenCurrAndMax;
                iControlMinLocY += iDiffBetweenCurrAndMax;
            }
            return iControlMaxLocY;
        }

        /// <summary>
        /// The min label always gets the negated value, so a tolerance of 0.5 shows as 0.5 above
        /// and -0.5 below.
        /// </summary>
        private void SetControlLabels(double dControl, int iMaxLocY, int iMinLocY)
        {
            SetControlMaxLabel(dControl, iMaxLocY);
            SetControlMinLabel(-dControl, iMinLocY);
        }

        private void SetActionLabels(double dAction, int iMaxLocY, int iMinLocY)
        {
            SetActionMaxLabel(dAction, iMaxLocY);
            SetActionMinLabel(-dAction, iMinLocY);
        }

        /// <summary>
        /// Right-aligns the target line label one pixel from the right edge. A Y above 0 hides it,
        /// and a Y that would push its bottom past Height pins it to the bottom edge.
        /// </summary>
        public virtual void SetTargetLabel(string strTargetVal, int iLocY)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
            {
                if (iLocY < MinYPixelLocationForTarTolLabels())
                    TargetLineVisible = false;
                else
                    TargetLineVisible = true;

                m_lblTargetLine.Text = strTargetVal;

                if (iLocY + m_lblTargetLine.Height > Height)
                    m_lblTargetLine.Location = new Point(Width - m_lblTargetLine.Width - 1, Height - m_lblTargetLine.Height);
                else
                    m_lblTargetLine.Location = new Point(Width - m_lblTargetLine.Width - 1, iLocY);
            }));
        }

        /// <summary>
        /// Write-only; SetTargetLineVisible itself switches threads through Invoke when required.
        /// </summary>
        public virtual bool TargetLineVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    SetTargetLineVisible(value);
                }));
            }
        }

        public void SetAverageValue(string averageValue)
        {
            //just to be sure to avoid cross thread exception
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
            {
                m_lblAverageValue.Text = averageValue;
            }));
        }

        /// <summary>
        /// The average value and its symbol are always shown or hidden together.
        /// </summary>
        public virtual void SetAverageValueVisible(bool bVisible)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
            {
                m_lblAverageValue.Visible = bVisible;
                m_lblAverageSymbol.Visible = bVisible;
            }));
        }

        /// <summary>
        /// These three setters change Visible directly, with no thread switch, so they must be
        /// called on the thread that owns the controls.
        /// </summary>
        public bool PantoneLiveOKVisible
        {
            set
            {
                _pantoneLiveOK.Visible = value;
            }
        }

        public bool PantoneLiveExpiredVisible
        {
            set
            {
                _pantoneLiveExpired.Visible = value;
            }
        }

        public bool PantoneLiveLogoVisible
        {
            set
            {
                _plLogo.Visible = value;
            }
        }

        #region Threading Software
        /// <summary>
        /// One delegate type per tolerance or target label, used only for the Invoke calls in the
        /// setters below.
        /// </summary>
        private delegate void ActionToleranceMaxVisibleDelegate(bool bIsVisible);
        private delegate void ActionToleranceMinVisibleDelegate(bool bIsVisible);
        private delegate void ControlToleranceMaxVisibleDelegate(bool bIsVisible);
        private delegate void ControlToleranceMinVisibleDelegate(bool bIsVisible);
        private delegate void TargetLineVisibleDelegate(bool bIsVisible);

        private event TargetLineVisibleDelegate m_eTargetLineVisibleDelegate;
        /// <summary>
        /// If called off the label's thread, it Invokes the delegate that points back to itself, so
        /// the second call takes the direct branch on the right thread.
        /// </summary>
        protected void SetTargetLineVisible(bool bIsVisible)
        {
            if (m_lblTargetLine.InvokeRequired)
            { m_lblTargetLine.Invoke(m_eTargetLineVisibleDelegate, new object[] { bIsVisible }); }
            else
            { m_lblTargetLine.Visible = bIsVisible; }
        }

        private event ActionToleranceMaxVisibleDelegate m_eActionToleranceMaxVisibleDelegate;
        protected virtual void SetActionToleranceMaxVisible(bool bIsVisible)
        {
            if (m_lblActionToleranceMax.InvokeRequired)
            { m_lblActionToleranceMax.Invoke(m_eActionToleranceMaxVisibleDelegate, new object[] { bIsVisible }); }
            else
            { m_lblActionToleranceMax.Visible = bIsVisible; }
        }

        private event ActionToleranceMinVisibleDelegate m_eActionToleranceMinVisibleDelegate;
        protected virtual void SetActionToleranceMinVisible(bool bIsVisible)
        {
            if (m_lblActionToleranceMin.InvokeRequired)
            { m_lblActionToleranceMin.Invoke(m_eActionToleranceMinVisibleDelegate, new object[] { bIsVisible }); }
            else
            { m_lblActionToleranceMin.Visible = bIsVisible; }
        }

        private event ControlToleranceMaxVisibleDelegate m_eControlToleranceMaxVisibleDelegate;
        protected virtual void SetControlToleranceMaxVisible(bool bIsVisible)
        {
            if (m_lblControlToleranceMax.InvokeRequired)
            {m_lblControlToleranceMax.Invoke(m_eControlToleranceMaxVisibleDelegate, new object[] { bIsVisible }); }
            else
            { m_lblControlToleranceMax.Visible = bIsVisible; }
        }

        private event ControlToleranceMinVisibleDelegate m_eControlToleranceMinVisibleDelegate;
        protected virtual void SetControlToleranceMinVisible(bool bIsVisible)
        {
            if (m_lblControlToleranceMin.InvokeRequired)
            { m_lblControlToleranceMin.Invoke(m_eControlToleranceMinVisibleDelegate, new object[] { bIsVisible }); }
            else
            { m_lblControlToleranceMin.Visible = bIsVisible; }
        }
        #endregion Threading Software

        /// <summary>
        /// The border lines are drawn after base painting so they appear on top of the panel's own
        /// background and content.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawSideBorderShadow(e.Graphics);
            DrawBorderDividerLine(e.Graphics);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // Draws the separator at the same X that OnMainPanelClicked uses to split clicks.
            e.Graphics.DrawLine(this.m_pnTargetSeparator, new Point(GetXStartPositionOfTargetArea(), 0), new Point(GetXStartPositionOfTargetArea(), Height));
        }

        protected void DrawSideBorderShadow(Graphics g)
        {
            // The line lies on x = Width and the pen is centred on it, so only part of its 4-pixel
            // width falls inside the panel.
            g.DrawLine(m_pnButtonShadow, new Point(Width, 0), new Point(Width, Height));
        }

        protected void DrawBorderDividerLine(Graphics g)
        {
            // Runs along y = Height, so only part of the 2-pixel pen falls inside the panel.
            g.DrawLine(m_pnBorder, new Point(0, Height), new Point(Width, Height));
        }

        public string TintString
        {
           get
            {
                return m_lblTint.Text;
            }
            
        }
        

        /// <summary>
        /// Write-only. Builds the tint text from the array and shows it only when the first entry
        /// is between 1 and 99. Later entries of 100 or more are skipped. For example, {50, 30,
        /// 100} gives 50 and 30 joined by "+", each followed by the resource string for "%", with a
        /// count of 2 and the two-tint font.
        /// </summary>
        public int[] TintPercents
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    StringBuilder sb = new StringBuilder(255);
                    // An empty array, or a first entry of 0 or less, or of 100 or more, hides the
                    // tint label even if later entries would qualify.
                    if (value.Length > 0 && value[0] > 0 && value[0] < 100)
                    {
                        int numberOfTintPercentages = 1;
                        sb.Append(value[0] + ResourceBundlePressTool.GetResourceBundlePressTool().GetString("%")); // +1 also so we don't start with a +
                        for (int i = 1; i < value.Length; ++i)
                        {
                            if (value[i] < 100)
                            {
                                sb.Append("+" + value[i] + ResourceBundlePressTool.GetResourceBundlePressTool().GetString("%"));
                                numberOfTintPercentages++;
                            }
                        }
                        m_lblTint.Text = sb.ToString();
                        sb.Length = 0;

                        // Counts above three match no branch, so the label keeps whatever font it
                        // had before.
                        if (numberOfTintPercentages == 1)
                        {
                            m_lblTint.Font = m_fntTintPercentsOneTint;
                        }
                        else if (numberOfTintPercentages == 2)
                        {
                            m_lblTint.Font = m_fntTintPercentsTwoTints;
                        }
                        else if (numberOfTintPercentages == 3)
                        {
                            m_lblTint.Font = m_fntTintPercentsThreeTints;
                        }
                        // Showing the tint raises its VisibleChanged handler, which re-places the
                        // tint and target labels and may hide the target.
                        TintPercentVisible = true;
                    }
                    else //No Tint
                    {
                        TintPercentVisible = false;
                    }
                }));
            }
        }

        public bool TintPercentVisible
        {
            get 
            {
                return m_lblTint.Visible;
            }
            set
            {
                //just to be sure to avoid cross thread exception
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    m_lblTint.Visible = value;
                }));
            }
        }

        [Description("Whether or not this graph is expandable")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public bool IsExpandable
        {
            get
            {
                return m_bExpandable;
            }
            // Also points the arrow through ExpandArrow: up when expandable, down when not.
            set
            {
                m_bExpandable = value;
                ExpandArrow(value);
            }
        }
        
        [Description("The ink number that this graph is tracking")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int[] InkWellNumbers
        {
            get
            {
                return m_iInkWellNumbers;
            }
            // Stores the caller's array itself rather than a copy. ConvertInkWellsToString and
            // GetInkWellFontForInkWells throw unless the array has exactly three entries.
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    m_iInkWellNumbers = value;
                    m_lblInkNumber.Text = ConvertInkWellsToString(value);
                    m_lblInkNumber.Font = GetInkWellFontForInkWells(value);
                }));
            }
        }

        [Description("The Target of the attribute that this graph is tracking")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string TargetValue
        {
            get
            {
                return m_lblTargetValue.Text;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    m_lblTargetValue.Text = value;
                }));
            }
        }
        public bool ShowTargetValue
        {
            get
            {
                return m_lblTargetValue.Visible;
            }
            // Showing is refused in two cases, while hiding always succeeds: the object's exact
            // type is PnlInsightInkInformationG7, or the tint is visible and there is no room for
            // both labels.
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    //we don't want to show the target value under the Kernal Control
                    if (value && this.GetType() == typeof(PnlInsightInkInformationG7)) { return; }

                    //we don't want to show the target value if we don't have enough room and
                    //the tint percent is visible.
                    if (value && TintPercentVisible && !IsEnoughRoomForTintPercentLabelAndTargetLabel()) { return; }
                    

                    m_lblTargetValue.Visible = value;
                }));
            }
        }

        [Description("Not Usable from Designer")]
        [Browsable(false)]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            // After the base colour changes, every child's text colour is recomputed, but only
            // once Init has finished.
            set
            {
                base.BackColor = value;
                if (m_bComponentsInitialized)
                {
                    SetComponentsToHaveAppropriateTextColor(value);
                }
            }
        

        }

        [Description("The Calculation that this Graph is tracking")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public String CalculationName
        {
            get
            {
                return m_lblCalculation.Text;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    m_lblCalculation.Text = value;
                }));
            }
        }

        [Description("The name of the ink that this Graph is tracking")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public String InkName
        {
            get
            {
                return m_lblInkName.Text;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    m_lblInkName.Text = value;
                }));
            }
        }

        [Description("The measurement condition of the calculation for this ink")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public String MeasurementCondition
        {
            get
            {
                return _lblMeasurementCondition.Text;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    _lblMeasurementCondition.Text = value;
                }));
            }
        }

        [Description("The Color that represents the ink that this graph is tracking")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color InkColor
        {
            // The ink colour is not stored separately; it is the panel's BackColor.
            get
            {
                return BackColor;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    // Assigning BackColor runs the override, which recolours the text; the six
                    // opaque labels then get the same background, while labels set to Transparent
                    // in the designer need nothing.
                    BackColor = value;
                    SetBackgroundColorOfLabelsTo(value);
                }));
            }
        }

        /// <summary>
        /// Reads its state from the target line's text colour rather than from a field. Turning it
        /// off sets the best text colour for the current background.
        /// </summary>
        public bool Highlight
        {
            get
            {
                return m_lblTargetLine.ForeColor == HIGHLIGHTED_COLOR;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    if (value)
                    {
                        m_lblTargetLine.ForeColor = HIGHLIGHTED_COLOR;
                        m_lblTargetLine.Refresh(); // This control does not repaint itself after forcolor change
                    }
                    else
                    {
                        m_lblTargetLine.ForeColor = ColorUtil.GetBestTextColorFor(BackColor);
                    }
                }));
            }
        }

        public bool IsInkNameVisible 
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    m_lblInkName.Visible = value;
                }));
            }
        }

        public bool MeasurementConditionVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    _lblMeasurementCondition.Visible = value;
                }));
            }
        }

        /// <summary>
        /// Sets the text before the visibility check, so a hidden label still holds the current
        /// value. Max labels are hidden when their Y is above MinYPixelLocationForTarTolLabels,
        /// which is 0.
        /// </summary>
        protected virtual void SetControlMaxLabel(double dControlTol, int iLocY)
        {
            m_lblControlToleranceMax.Text = Format.FormatDoubleString(dControlTol);
            if (iLocY < MinYPixelLocationForTarTolLabels())
            {
                SetControlToleranceMaxVisible(false);
            }
            else
            {
                SetControlToleranceMaxVisible(true);
                m_lblControlToleranceMax.Location = new Point(Width - m_lblControlToleranceMax.Width - 1, iLocY);
            }
        }

        protected virtual void SetControlMinLabel(double dControlTol, int iLocY)
        {
            m_lblControlToleranceMin.Text = Format.FormatDoubleString(dControlTol);
            // Min labels are judged by their vertical midpoint: a label is hidden once half its
            // height pushes past MaxYPixelLocationForGraphLabels, which is Height - 2.
            if (iLocY + m_lblControlToleranceMin.Height/2 > MaxYPixelLocationForGraphLabels())
            {
                SetControlToleranceMinVisible(false);
            }
            else
            {
                SetControlToleranceMinVisible(true);
                m_lblControlToleranceMin.Location = new Point(Width - m_lblControlToleranceMin.Width - 1, iLocY);
            }
        }

        protected virtual void SetActionMaxLabel(double dActionTol, int iLocY)
        {
            m_lblActionToleranceMax.Text = Format.FormatDoubleString(dActionTol);
            if (iLocY < MinYPixelLocationForTarTolLabels())
            {
                SetActionToleranceMaxVisible(false);
            }
            else
            {
                SetActionToleranceMaxVisible(true);
                m_lblActionToleranceMax.Location = new Point(Width - m_lblActionToleranceMax.Width - 1, iLocY);
            }
        }

        protected virtual void SetActionMinLabel(double dActionTol, int iLocY)
        {
            m_lblActionToleranceMin.Text = Format.FormatDoubleString(dActionTol);
            if (iLocY + m_lblActionToleranceMin.Height/2 > MaxYPixelLocationForGraphLabels())
            {
                SetActionToleranceMinVisible(false);
            }
            else
            {
                SetActionToleranceMinVisible(true);
                m_lblActionToleranceMin.Location = new Point(Width - m_lblActionToleranceMin.Width - 1, iLocY);
            }
        }

        #endregion Properties
        #region Helper Methods

        /// <summary>
        /// Half the label's height, used to centre a label on the graph row it marks.
        /// </summary>
        private static int LabelYOffset(Control label)
        {
            return label.Height / 2;
        } 

        private void SetBackgroundColorOfLabelsTo(Color colorInk)
        {
            m_lblCalculation.BackColor = colorInk;
            m_lblInkNumber.BackColor = colorInk;
            m_lblTargetValue.BackColor = colorInk;
            m_lblTint.BackColor = colorInk;
            m_lblInkName.BackColor = colorInk;
            _lblMeasurementCondition.BackColor = colorInk; 
        }

        /// <summary>
        /// Sets one contrasting text colour on every child control, tells the arrow which
        /// background it is on, then overrides the ink number with a translucent version of that
        /// colour.
        /// </summary>
        private void SetComponentsToHaveAppropriateTextColor(Color clrBackground)
        {
            Color clrForeground = ColorUtil.GetBestTextColorFor(clrBackground);
            foreach (Control control in this.Controls)
            {
                control.ForeColor = clrForeground;
            }
            m_pnlExpandArrow.DisplayArrowForBackgroundColor(clrBackground);
            Color clrInkWellNumber = Color.FromArgb(OPACITY_INKWELLNUMBER, clrForeground);
            m_lblInkNumber.ForeColor = clrInkWellNumber;

        }

        protected int MinYPixelLocationForGraphLabels()
        { return m_lblActionToleranceMax.Height; }

        protected int MinYPixelLocationForTarTolLabels()
        { return 0; }

        /// <summary>
        /// The lowest Y any tolerance label may reach, two pixels above the bottom edge where the
        /// divider line is drawn.
        /// </summary>
        protected int MaxYPixelLocationForGraphLabels()
        { return Height - 2; }
        #endregion Helper Methods
        #region Events

        //Event for expand menu of a bar.
        protected void OnExpandRequestClicked(object Sender, EventArgs e)
        {
            if (ExpandArrowClicked != null && IsExpandable)
            {
                ExpandArrowClicked();
            }
        }
        //Event for diagnostic information menu.
        private void OnDiagnosticExpand(object sender, EventArgs e)
        {
            if (ExpandDiagnosticClicked != null)
            {
                ExpandDiagnosticClicked();
            }
        }
        #endregion

        #region PnlInkIWGraph Helpers

        /// <summary>
        /// Entries are read from the last slot backwards, and -1 means unused: {3, -1, -1} gives
        /// "3", {3, 12, -1} gives 3 and 12 joined by the "+" resource string, and all three at -1
        /// gives the "Paper_TitleCase" resource text.
        /// </summary>
        protected static String ConvertInkWellsToString(int[] iInkWellNumbers)
        {
            if (iInkWellNumbers == null || iInkWellNumbers.Length != 3)
            { throw new ArgumentNullException("iInkWellNumbers", "Int array must not be null and must be length of 3"); }

            if (iInkWellNumbers[2] == -1)
            {
                if (iInkWellNumbers[1] == -1)
                {
                    if(iInkWellNumbers[0] == -1)
                    { return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Paper_TitleCase");}
                    return iInkWellNumbers[0].ToString();
                } 
                return iInkWellNumbers[0] + ResourceBundlePressTool.GetResourceBundlePressTool().GetString("+") + iInkWellNumbers[1];
            }
            return iInkWellNumbers[0] + ResourceBundlePressTool.GetResourceBundlePressTool().GetString("+") + iInkWellNumbers[1] + ResourceBundlePressTool.GetResourceBundlePressTool().GetString("+") + iInkWellNumbers[2];
        }

        /// <summary>
        /// Follows the same branches as ConvertInkWellsToString, so font and text always agree on
        /// the number of wells. For example, {3, 12, -1} has two wells and one number above 9,
        /// which picks the two-well multi-digit font.
        /// </summary>
        protected Font GetInkWellFontForInkWells(int[] iInkWellNumbers)
        {
            if (iInkWellNumbers == null || iInkWellNumbers.Length != 3)
            { throw new ArgumentNullException("iInkWellNumbers", "Int array must not be null and must be length of 3"); }

            if (iInkWellNumbers[2] == -1)
            {
                if (iInkWellNumbers[1] == -1)
                {
                    // The all-unused case shows the paper text, which gets the small two-well
                    // multi-digit font rather than a one-well font.
                    if (iInkWellNumbers[0] == -1) { return m_fntInkWellUnitLabelTwoInkWellMultiDigits; }
                    if (IsInkWellMultiDigit(iInkWellNumbers)) { return m_fntInkWellUnitLabelOneInkWellMultiDigits; }
                    return m_fntInkWellUnitLabelOneInkWell;
                }
                if (IsInkWellMultiDigit(iInkWellNumbers)) { return m_fntInkWellUnitLabelTwoInkWellMultiDigits; }
                return m_fntInkWellUnitLabelTwoInkWell;
            }
            if (IsInkWellMultiDigit(iInkWellNumbers)) { return m_fntInkWellUnitLabelThreeInkWellMultiDigits; }
            return m_fntInkWellUnitLabelThreeInkWell;
        }

        /// <summary>
        /// True if any slot is above 9; -1 markers never count, so {3, -1, -1} is single-digit.
        /// </summary>
        private static bool IsInkWellMultiDigit(int[] iInkWellNumbers)
        {
            for (int iCnt = 0; iCnt < iInkWellNumbers.Length; ++iCnt)
            {
                if (iInkWellNumbers[iCnt] > 9) return true;
            }
            return false;
        }
        #endregion PnlInkIWGraph Helpers
    }
}
