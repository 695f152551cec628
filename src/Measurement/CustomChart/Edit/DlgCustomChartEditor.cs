/*
 * Serves as a passive view for editing a custom chart: a presenter fills the controls through
 * Initialize, UpdateDensities and the validator setters, then reads them back through ChartData
 * and ChartName. User actions are sent back only as events (SaveRequested, NameChanged,
 * NameChangeCancelled, EditSessionStarted), each raised through GenericEventHandlerHelper.
 * MappingAvailable and SaveAvailable decide which inputs and the save button can be used. The
 * controls set up by InitializeComponent are the only shared state, together with the injected
 * calibration-space provider that ChartData reads.
 */
namespace ATSII.Measurement.CustomChart.Edit
{
    using ATSIICore;
    using ATSIICore.Help;

    using System;
    using System.Windows.Forms;

    using AlraLio.ColorEnumerations;
    using AlraLio.Help.UI;
    using AlraLio.UI;
    using AlraLio.UI.TigerStudio;
    using AlraLio.Utility;

    public partial class DlgCustomChartEditor : FrmTemplate, ICustomChartEditorView, ICustomChartEditorHandheldView, ICustomChartEditorAvailabilityView, ICustomChartEditorValidatorView
    {
        #region Private data members

        /// <summary>
        /// Contains information about which intent to use.
        /// </summary>
        private readonly IDefaultSystemCalSpaceType _defaultSystemCalSpace;
        #endregion

        #region Constructors

        /// <summary>
        /// Does the same setup as the public constructor but never assigns _defaultSystemCalSpace,
        /// so the field stays null here while the ChartData getter calls a method on it.
        /// </summary>
        protected DlgCustomChartEditor()
        {
            // This must run before FixJapaneseLayout, because that method sets Location and Size
            // on the controls that are created here.
            InitializeComponent();

            // Replaces the positions loaded from resources with fixed pixel values; the call is
            // not conditional, so it runs for every culture.
            FixJapaneseLayout();

            CenterPanelVisible = true;
            HelpVisible = true;
            InfoVisible = false;
            CloseVisible = true;

            // Links the help button to a single help page for this dialog through HelpAction.
            HelpEvent helpEvent = HelpHelper.CreateHelpEvent(GetType(), this, "PT_CustomChartScan02.htm");
            HelpAction += helpEvent.DisplayHelpDialog;

            // Runs last so it acts on the final fixed sizes set above.
            AdjustFormToUsersResolution();
        }

        public DlgCustomChartEditor(IDefaultSystemCalSpaceType defaultSystemCalSpace)
        {
            // Provides the calibration space that ChartData passes on; it is the only member that
            // is not a control.
            _defaultSystemCalSpace = defaultSystemCalSpace;

            InitializeComponent();

            FixJapaneseLayout();

            CenterPanelVisible = true;
            HelpVisible = true;
            InfoVisible = false;
            CloseVisible = true;

            HelpEvent helpEvent = HelpHelper.CreateHelpEvent(GetType(), this, "PT_CustomChartScan02.htm");
            HelpAction += helpEvent.DisplayHelpDialog;

            AdjustFormToUsersResolution();
        }

        #endregion

        #region Private methodss

        /// <summary>
        /// Places every control at a hard-coded size and position. For example, the four paper
        /// boxes share y=320 and sit 141 px apart (239, 380, 521, 662), each 100 px wide, and each
        /// letter label sits 27 px to the left of its box at y=308.
        /// </summary>
        private void FixJapaneseLayout()
        {
            Size = new System.Drawing.Size(808, 796);
            SetTitleTextLocation(new System.Drawing.Point(20, 20));

            btnChartHeight.Location = new System.Drawing.Point(540, 660);
            btnChartHeight.Size = new System.Drawing.Size(100, 36);
            btnChartName.Location = new System.Drawing.Point(37, 136);
            btnChartName.Size = new System.Drawing.Size(358, 36);
            btnChartWidth.Location = new System.Drawing.Point(398, 660);
            btnChartWidth.Size = new System.Drawing.Size(100, 36);
            btnNumberOfPatches.Location = new System.Drawing.Point(398, 577);
            btnNumberOfPatches.Size = new System.Drawing.Size(100, 36);
            btnPaper_C.Location = new System.Drawing.Point(380, 320);
            btnPaper_C.Size = new System.Drawing.Size(100, 36);
            btnPaper_M.Location = new System.Drawing.Point(521, 320);
            btnPaper_M.Size = new System.Drawing.Size(100, 36);
            btnPaper_V.Location = new System.Drawing.Point(239, 320);
            btnPaper_V.Size = new System.Drawing.Size(100, 36);
            btnPaper_Y.Location = new System.Drawing.Point(662, 320);
            btnPaper_Y.Size = new System.Drawing.Size(100, 36);
            btnPatchHeight.Location = new System.Drawing.Point(540, 494);
            btnPatchHeight.Size = new System.Drawing.Size(100, 36);
            btnPatchWidth.Location = new System.Drawing.Point(398, 494);
            btnPatchWidth.Size = new System.Drawing.Size(100, 36);
            btnSave.Location = new System.Drawing.Point(610, 740);
            btnSave.Size = new System.Drawing.Size(186, 44);
            lblChartSize.Location = new System.Drawing.Point(42, 641);
            lblChartSize.Size = new System.Drawing.Size(266, 18);
            lblCurrentPaper.Location = new System.Drawing.Point(43, 295);
            lblCurrentPaper.Size = new System.Drawing.Size(54, 18);
            lblCustomChartName.Location = new System.Drawing.Point(32, 114);
            lblCustomChartName.Size = new System.Drawing.Size(147, 17);
            lblDensityStatus.Location = new System.Drawing.Point(231, 212);
            lblDensityStatus.Size = new System.Drawing.Size(67, 18);
            lblDensityStatus_text.Location = new System.Drawing.Point(43, 212);
            lblDensityStatus_text.Size = new System.Drawing.Size(114, 18);
            lblIllObs_text.Location = new System.Drawing.Point(43, 243);
            lblIllObs_text.Size = new System.Drawing.Size(152, 18);
            lblIllumObs.Location = new System.Drawing.Point(231, 243);
            lblIllumObs.Size = new System.Drawing.Size(51, 18);
            lblNumberOfPatches.Location = new System.Drawing.Point(43, 558);
            lblNumberOfPatches.Size = new System.Drawing.Size(183, 18);
            lblPaper_C.Location = new System.Drawing.Point(353, 308);
            lblPaper_C.Size = new System.Drawing.Size(23, 18);
            lblPaper_M.Location = new System.Drawing.Point(494, 308);
            lblPaper_M.Size = new System.Drawing.Size(25, 18);
            lblPaper_V.Location = new System.Drawing.Point(212, 308);
            lblPaper_V.Size = new System.Drawing.Size(20, 18);
            lblPaper_Y.Location = new System.Drawing.Point(635, 308);
            lblPaper_Y.Size = new System.Drawing.Size(21, 18);
            lblPatchSize.Location = new System.Drawing.Point(43, 475);
            lblPatchSize.Size = new System.Drawing.Size(267, 18);
            lblReadOnlyMessage1.Location = new System.Drawing.Point(88, 408);
            lblReadOnlyMessage1.Size = new System.Drawing.Size(569, 38);
            scalableLabel1.Location = new System.Drawing.Point(511, 503);
            scalableLabel1.Size = new System.Drawing.Size(18, 18);
            scalableLabel2.Location = new System.Drawing.Point(511, 669);
            scalableLabel2.Size = new System.Drawing.Size(18, 18);
        }
        #endregion

        #region ICustomChartEditorView implementation
        public event GenericEventHandler SaveRequested;
        public event GenericEventHandler EditSessionStarted;
        //User clicked EditButton and then Cancel on the Editor View
        public event GenericEventHandler NameChangeCancelled;
        /// <summary>
        /// Builds a new object on every read from the current control values, so the caller gets a
        /// snapshot, not a live link.
        /// </summary>
        public ICustomTargetInputInformation ChartData
        {
            get
            {
                // Illuminant/observer and density status are always I2 and T here, whatever
                // Initialize wrote into the two labels. Patch height is passed before width, and
                // both are narrowed to float.
                var profileParams = new TProfileParameters(
                    btnPaper_V.GetValue(),
                    btnPaper_C.GetValue(),
                    btnPaper_M.GetValue(),
                    btnPaper_Y.GetValue(),
                    EIllumObs.I2,
                    EDensityStatus.T,
                    (float)btnPatchHeight.GetValue(),
                    (float)btnPatchWidth.GetValue(),
                    _defaultSystemCalSpace.GetDefaultSystemCalSpaceType()  // Pass default profile calibration space.
                );

                // The patch count is cast to int, which drops the fraction (12.9 becomes 12); its
                // box is set to show integers only.
                var chartData = new CustomTargetInputInformation(
                                btnChartName.Text,
                                profileParams,
                                (int)btnNumberOfPatches.GetValue(),
                                btnChartWidth.GetValue(),
                                btnChartHeight.GetValue(),
                                false,
                                null,
                                true);

                return chartData;
            }
        }

        /// <summary>
        /// Can only be set. false disables the five geometry boxes and shows the red read-only
        /// message, but the chart name and the four paper density boxes stay editable.
        /// </summary>
        public bool MappingAvailable
        {
            set
            {
                btnNumberOfPatches.Enabled = value;
                btnPatchWidth.Enabled = value;
                btnPatchHeight.Enabled = value;
                btnChartWidth.Enabled = value;
                btnChartHeight.Enabled = value;
                lblReadOnlyMessage1.Visible = !value;
            }
        }

        public bool SaveAvailable
        {
            set
            {
                btnSave.Enabled = value;
            }
        }
        #endregion

        #region ICustomChartEditorAvailabilityView implementation and events
        public event GenericEventHandler NameChanged;

        /// <summary>
        /// Goes straight to the name edit box, so it always matches what ChartData returns as the
        /// target name.
        /// </summary>
        public string ChartName
        {
            get
            {
                return btnChartName.Text;
            }
            set
            {
                btnChartName.Text = value;
            }
        }

        /// <summary>
        /// Opens the name editor again by simulating a click on the edit box; StartNameEditing does
        /// the same thing.
        /// </summary>
        public void RestartChartNameEntry()
        {
            btnChartName.FireEditBoxClick();
        }
        #endregion

        #region ICustomChartEditorHandheldView interface

        /// <summary>
        /// Copies an existing chart into the controls. The density status label shows localized
        /// text from the resource bundle, while the illuminant/observer label shows the enum's raw
        /// ToString.
        /// </summary>
        public void Initialize(ICustomTargetInputInformation chartData)
        {
            btnChartName.Text = chartData.TargetName;
            lblDensityStatus.Text = ResourceBundleEDensityStatus.GetResourceBundle().
                                    GetString(chartData.ProfileParams.DensityStatus);
            lblIllumObs.Text = chartData.ProfileParams.IllumObs.ToString();
            // The paper densities are narrowed to float before SetValue, as in UpdateDensities.
            btnPaper_V.SetValue((float)chartData.ProfileParams.DensityVisualPaper);
            btnPaper_C.SetValue((float)chartData.ProfileParams.DensityCyanPaper);
            btnPaper_M.SetValue((float)chartData.ProfileParams.DensityMagentaPaper);
            btnPaper_Y.SetValue((float)chartData.ProfileParams.DensityYellowPaper);
            btnPatchWidth.SetValue(chartData.ProfileParams.PatchWidth);
            btnPatchHeight.SetValue(chartData.ProfileParams.PatchHeight);
            btnNumberOfPatches.SetValue(chartData.NumberOfPatches);
            btnChartWidth.SetValue((float)chartData.TargetWidth);
            btnChartHeight.SetValue((float)chartData.TargetHeight);
        }

        public void StartNameEditing()
        {
            btnChartName.FireEditBoxClick();
        }
        #endregion

        #region ICustomChartEditorValidatorView interface implementation
        /// <summary>
        /// Sets only lower bounds; the upper bounds of the patch boxes are left unchanged.
        /// </summary>
        public void SetPatchSizeMinimums(double patchMinWidth, double patchMinHeight)
        {
            btnPatchWidth.MinValue = patchMinWidth;
            btnPatchHeight.MinValue = patchMinHeight;
        }

        /// <summary>
        /// Gives one shared maximum to all four paper densities, so V, C, M and Y are bounded
        /// alike.
        /// </summary>
        public void SetPaperVcmyMaximums(float maxValue)
        {
            btnPaper_V.MaxValue = maxValue;
            btnPaper_C.MaxValue = maxValue;
            btnPaper_M.MaxValue = maxValue;
            btnPaper_Y.MaxValue = maxValue;
        }

        /// <summary>
        /// Limits only the height; chart width gets no maximum here.
        /// </summary>
        public void SetTargetHeightMaximum(double targetMaxHeight)
        {
            btnChartHeight.MaxValue = targetMaxHeight;
        }
        #endregion

        #region ICustomChartEditorAvailabilityView interface implementation
        /// <summary>
        /// Explicit interface member; the Close() inside resolves to the form's public Close, not
        /// back to this method, so the call does not recurse.
        /// </summary>
        void ICustomChartEditorView.Close()
        {
            // Must call base method since view already does!
            Close();
        }
        #endregion

        #region event Handlers
        /// <summary>
        /// Raises the save request first and then clears Selected, so the button is un-highlighted
        /// only after the subscribers have returned.
        /// </summary>
        private void BtnSaveClick(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(SaveRequested);
            btnSave.Selected = false;
        }

        /// <summary>
        /// Passes every text change in the name box straight on as NameChanged, with no filtering.
        /// </summary>
        private void BtnChartNameETextChangedEvent()
        {
            GenericEventHandlerHelper.FireEvent(NameChanged);
        }

        /// <summary>
        /// Raised when the user opens the name editor and then cancels it.
        /// </summary>
        private void BtnChartNameEEditSessionCancelled()
        {
            GenericEventHandlerHelper.FireEvent(NameChangeCancelled);
        }

        /// <summary>
        /// Fires only when the form becomes visible, not when it is hidden; each new show starts a
        /// new edit session.
        /// </summary>
        private void DlgCustomChartEditorVisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
                GenericEventHandlerHelper.FireEvent(EditSessionStarted);
        }
        #endregion

        #region ICustomChartEditorView methods
        /// <summary>
        /// Sends the four updates to ExecuteOnCreateThread as one lambda, so they run together
        /// through that helper instead of one by one.
        /// </summary>
        public void UpdateDensities(double v, double c, double m, double y)
        {
            this.ExecuteOnCreateThread(
                () =>
                {
                    btnPaper_V.SetValue((float)v);
                    btnPaper_C.SetValue((float)c);
                    btnPaper_M.SetValue((float)m);
                    btnPaper_Y.SetValue((float)y);
                }
            );
        }
        #endregion
    }
}
