/*
 * Shows one scanned sheet in a dialog: its number, creation time and barcode, with a choice of
 * make-ready, OK or production state and an editable memo. Every property setter passes its UI
 * write to SynchronizedInvokeHelper.ExecuteOnCreateThread, so a presenter can set them from any
 * thread. User actions are not handled here; they are raised as events for the owner of the view.
 * The chosen state lives in _sheetState, which is written both by the ESheetState setter and by
 * the state panel's click callbacks. The barcode labels are shown only when the application
 * options enable barcodes, checked when the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ATSII.ScannedSheetInfo;
using ATSII.View.JobSetup.PressInks;
using ATSIICore;
using ATSIICore.Sheets;
using ATSIICore.XML_Elements;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.Buttons;
using BtnDelete = ATSII.View.JobSetup.PressInks.BtnDelete;
using AlraLio.Utility;

namespace ATSII.View.SheetInformation
{
    public class FrmScannedSheetInfo : FrmTemplate, IScannedSheetInfoUI
    {
        /// <summary>
        /// Backs the ESheetState getter. It is updated both by the setter and by the panel click
        /// handlers, so reading it returns the user's latest choice.
        /// </summary>
        private ESheetState _sheetState;

        /// <summary>
        /// The frame flags are set after InitializeComponent, which also sets CloseVisible and
        /// CenterPanelVisible. Sizing to the user's resolution comes last, once every control
        /// exists.
        /// </summary>
        public FrmScannedSheetInfo()
        {
            InitializeComponent();
            CloseVisible = true;
            InfoVisible = false;
            HelpVisible = false;
            CenterPanelVisible = true;
            AdjustFormToUsersResolution();
        }

        #region IScannedSheetInfoUI Members

        public event Action ViewScannedColorBarEvent;
        public event Action SaveResultsEvent;
        public event Action<ESheetState> SheetStatusSelectedEvent;
        public event Action ViewMemoTextModifiedEvent;
        public event Action DeleteSheetButtonClicked;
        public event Action<IScannedSheetInfoUI> DeleteSheetDeleteClicked;


        public int SheetNumber
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _lblSheetNumberValue.Text = value.ToString());
            }
        }

        public DateTime CreationTime
        {
            set
            {
                // Formatted with the current culture, so the text shown depends on the user's
                // regional settings.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _lblCreationDateValue.Text = value.ToString(CultureInfo.CurrentCulture));
            }
        }

        /// <summary>
        ///   Barcode assigned to the scanned sheet
        /// </summary>
        public string Barcode
        {
            set
            {
                // Calling ToString on a string returns the same string, so a null value throws
                // NullReferenceException inside the marshalled delegate.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _lblBarcodeValue.Text = value.ToString(CultureInfo.CurrentCulture));
            }
        }

        public ESheetState ESheetState
        {
            get { return _sheetState; }
            set
            {
                // The field and the panel selection are both updated inside the marshalled
                // delegate, so _sheetState does not change until that delegate runs.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                    {
                        _sheetState = value;
                        switch (_sheetState)
                        {
                            case ESheetState.MakeReadySheet:
                                _pnlMakeReadyOkProduction.SelectMakeReady();
                                break;
                            case ESheetState.OkSheet:
                                _pnlMakeReadyOkProduction.SelectOKSheet();
                                break;
                            case ESheetState.ProductionSheet:
                                _pnlMakeReadyOkProduction.SelectProduction();
                                break;
                            // Any value other than the three handled states throws. By that point
                            // _sheetState already holds the rejected value, because it is assigned
                            // before the switch.
                            default:
                                throw new ArgumentException("eSheetState");
                        }
                    });
            }
        }

        public bool ViewSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _btnView.Selected = value);
            }
        }

        public bool DeleteSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _btnDelete.Selected = value);
            }
        }

        public bool OKSheetButtonEnabled
        {
            get
            {
                // Reads the panel directly without marshalling, unlike the setter.
                return _pnlMakeReadyOkProduction.OKSheetButtonEnabled;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _pnlMakeReadyOkProduction.OKSheetButtonEnabled = value);
            }
        }

        public bool DeleteSheetVisible
        {
            set
            {
                // The delete label and the delete button are always shown or hidden together.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                    {
                        _lblDeleteSheet.Visible = value;
                        _btnDelete.Visible = value;
                    });
            }
        }

        public bool MakeReadyButtonEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _pnlMakeReadyOkProduction.MakeReadyButtonEnabled = value);
            }
        }

        public bool SaveEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _btnSave.Enabled = value);
            }
        }

        public bool SaveVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _btnSave.Visible = value);
            }
        }
        public string SheetMemo
        {
            get
            {
                // Returns the edit box text directly; only the setter is marshalled.
                return _sheetMemoButton.Text;
            }

            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => _sheetMemoButton.Text = value);
            }
        }

        #endregion

        #region IScannedSheetInfoUI Specific Members

        public void RequestClose()
        {
            Close();
        }


        /// <summary>
        /// The event carrying this view is raised first, then the parameterless one. Each is
        /// skipped when it has no subscribers.
        /// </summary>
        private void OnDeleteSheet(object sender, EventArgs e)
        {
            if (DeleteSheetDeleteClicked != null)
                DeleteSheetDeleteClicked(this);
            if (DeleteSheetButtonClicked != null)
                DeleteSheetButtonClicked();
        }

        private void OnMemoTextChanged()
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave a null delegate to invoke.
            var handler = ViewMemoTextModifiedEvent;
            if (handler != null) handler();
        }

        private void OnViewClicked(object sender, EventArgs e)
        {
            var handler = ViewScannedColorBarEvent;
            if (handler != null) handler();
        }

        private void OnCancelClicked(object sender, EventArgs e)
        {
            // The dialog closes with Cancel and no event is raised, so the owner learns of it only
            // through DialogResult.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnSaveClicked(object sender, EventArgs e)
        {
            // Subscribers run before DialogResult is set and the form closes, so they can still
            // read SheetMemo and ESheetState from the open form.
            var handler = SaveResultsEvent;
            if (handler != null) handler();

            DialogResult = DialogResult.OK;
            Close();
        }
        private void OnEnableOrDisableSaveButton(ESheetState obj)
        {
            // Forwards the panel's EnableOrDisableSaveBtn notification, with the chosen state, to
            // SheetStatusSelectedEvent. Enabling or disabling Save is left to subscribers, for
            // example through SaveEnabled.
            Action<ESheetState> handler = SheetStatusSelectedEvent;
            if (handler != null) handler(obj);
        }
        private void OnMakeReadySelected()
        {
            // The panel's click callbacks only record the state. No event is raised, and the panel
            // is not reselected, since the click already did that.
            _sheetState = ESheetState.MakeReadySheet;
        }
        private void OnOKSheetSelected()
        {
            _sheetState = ESheetState.OkSheet;
        }
        private void OnProductionSelected()
        {
            _sheetState = ESheetState.ProductionSheet;
        }
        #endregion
        private void FrmScannedSheetInfo_Load(object sender, EventArgs e)
        {
            // Only the two barcode labels are hidden; the Barcode setter still writes its text
            // when they are invisible.
            _lblBarcode.Visible = ApplicationOptions.IsBarcodeEnabled();
            _lblBarcodeValue.Visible = ApplicationOptions.IsBarcodeEnabled();
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private ScalableLabel _lblSheetNumber;
        private ScalableLabel _lblSheetNumberValue;
        private ScalableLabel _lblCreationDateValue;
        private ScalableLabel _lblCreationDate;
        private RoundedCornerGroupBox _grpbxSheetInfo;
        private ScalableLabel _lblSheetStatus;
        private ScalablePanel _pnlMemo;
        private ScalableLabel _lblMemo;
        private BtnLargeEditBox _sheetMemoButton;
        private BtnActionHighlighted _btnSave;
        private BtnDelete _btnDelete;
        private BtnAction _btnCancel;
        private BtnAction _btnView;
        private PnlMakeReadyOkProduction _pnlMakeReadyOkProduction;
        private ScalableLabel _lblDeleteSheet;
        private ScalableLabel _lblBarcodeValue;
        private ScalableLabel _lblBarcode;

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on an explicit dispose, then lets
            // the base form dispose the controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies their localized layout from resources and wires every
        /// handler used above. These are the panel's three state callbacks and its Save
        /// notification, plus the delete, save, cancel and view clicks, the memo's text change and
        /// the form's Load. The group box's layout is resumed before the form's.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmScannedSheetInfo));
            _lblSheetNumber = new ScalableLabel();
            _lblSheetNumberValue = new ScalableLabel();
            _lblCreationDateValue = new ScalableLabel();
            _lblCreationDate = new ScalableLabel();
            _grpbxSheetInfo = new RoundedCornerGroupBox();
            _lblBarcodeValue = new ScalableLabel();
            _lblBarcode = new ScalableLabel();
            _lblDeleteSheet = new ScalableLabel();
            _pnlMakeReadyOkProduction = new PnlMakeReadyOkProduction();
            _btnDelete = new BtnDelete();
            _lblSheetStatus = new ScalableLabel();
            _pnlMemo = new ScalablePanel();
            _lblMemo = new ScalableLabel();
            _sheetMemoButton = new BtnLargeEditBox();
            _btnSave = new BtnActionHighlighted();
            _btnCancel = new BtnAction();
            _btnView = new BtnAction();
            _grpbxSheetInfo.SuspendLayout();
            SuspendLayout();
            // 
            // _lblSheetNumber
            // 
            resources.ApplyResources(_lblSheetNumber, "_lblSheetNumber");
            _lblSheetNumber.BackColor = Color.FromArgb(196, 204, 210);
            _lblSheetNumber.BorderColor = Color.FromArgb(196, 204, 210);
            _lblSheetNumber.CausesValidation = false;
            _lblSheetNumber.ForeColor = Color.FromArgb(91, 91, 91);
            _lblSheetNumber.Name = "_lblSheetNumber";
            _lblSheetNumber.PaintBorder = false;
            _lblSheetNumber.AlraLioFontSize = EFontSize.Medium;
            _lblSheetNumber.AlraLioFontStyle = EFontStyle.Bold;
            _lblSheetNumber.AlraLioFontType = EFontType.Standard;
            // 
            // _lblSheetNumberValue
            // 
            resources.ApplyResources(_lblSheetNumberValue, "_lblSheetNumberValue");
            _lblSheetNumberValue.BackColor = Color.FromArgb(196, 204, 210);
            _lblSheetNumberValue.BorderColor = Color.FromArgb(196, 204, 210);
            _lblSheetNumberValue.CausesValidation = false;
            _lblSheetNumberValue.ForeColor = Color.FromArgb(91, 91, 91);
            _lblSheetNumberValue.Name = "_lblSheetNumberValue";
            _lblSheetNumberValue.PaintBorder = false;
            _lblSheetNumberValue.AlraLioFontSize = EFontSize.Medium;
            _lblSheetNumberValue.AlraLioFontStyle = EFontStyle.Bold;
            _lblSheetNumberValue.AlraLioFontType = EFontType.Standard;
            // 
            // _lblCreationDateValue
            // 
            resources.ApplyResources(_lblCreationDateValue, "_lblCreationDateValue");
            _lblCreationDateValue.BackColor = Color.FromArgb(196, 204, 210);
            _lblCreationDateValue.BorderColor = Color.FromArgb(196, 204, 210);
            _lblCreationDateValue.CausesValidation = false;
            _lblCreationDateValue.ForeColor = Color.FromArgb(91, 91, 91);
            _lblCreationDateValue.Name = "_lblCreationDateValue";
            _lblCreationDateValue.PaintBorder = false;
            _lblCreationDateValue.AlraLioFontSize = EFontSize.Medium;
            _lblCreationDateValue.AlraLioFontStyle = EFontStyle.Bold;
            _lblCreationDateValue.AlraLioFontType = EFontType.Standard;
            // 
            // _lblCreationDate
            // 
            resources.ApplyResources(_lblCreationDate, "_lblCreationDate");
            _lblCreationDate.BackColor = Color.FromArgb(196, 204, 210);
            _lblCreationDate.BorderColor = Color.FromArgb(196, 204, 210);
            _lblCreationDate.CausesValidation = false;
            _lblCreationDate.ForeColor = Color.FromArgb(91, 91, 91);
            _lblCreationDate.Name = "_lblCreationDate";
            _lblCreationDate.PaintBorder = false;
            _lblCreationDate.AlraLioFontSize = EFontSize.Medium;
            _lblCreationDate.AlraLioFontStyle = EFontStyle.Bold;
            _lblCreationDate.AlraLioFontType = EFontType.Standard;
            // 
            // _grpbxSheetInfo
            // 
            resources.ApplyResources(_grpbxSheetInfo, "_grpbxSheetInfo");
            _grpbxSheetInfo.BackColor = Color.FromArgb(196, 204, 210);
            _grpbxSheetInfo.Controls.Add(_lblBarcodeValue);
            _grpbxSheetInfo.Controls.Add(_lblBarcode);
            _grpbxSheetInfo.Controls.Add(_lblDeleteSheet);
            _grpbxSheetInfo.Controls.Add(_pnlMakeReadyOkProduction);
            _grpbxSheetInfo.Controls.Add(_btnDelete);
            _grpbxSheetInfo.Controls.Add(_lblSheetStatus);
            _grpbxSheetInfo.Controls.Add(_lblSheetNumber);
            _grpbxSheetInfo.Controls.Add(_lblCreationDateValue);
            _grpbxSheetInfo.Controls.Add(_lblSheetNumberValue);
            _grpbxSheetInfo.Controls.Add(_lblCreationDate);
            _grpbxSheetInfo.Name = "_grpbxSheetInfo";
            _grpbxSheetInfo.RoundCorners = 10;
            // 
            // _lblBarcodeValue
            // 
            resources.ApplyResources(_lblBarcodeValue, "_lblBarcodeValue");
            _lblBarcodeValue.BackColor = Color.FromArgb(196, 204, 210);
            _lblBarcodeValue.BorderColor = Color.FromArgb(196, 204, 210);
            _lblBarcodeValue.CausesValidation = false;
            _lblBarcodeValue.ForeColor = Color.FromArgb(91, 91, 91);
            _lblBarcodeValue.Name = "_lblBarcodeValue";
            _lblBarcodeValue.PaintBorder = false;
            _lblBarcodeValue.AlraLioFontSize = EFontSize.Medium;
            _lblBarcodeValue.AlraLioFontStyle = EFontStyle.Bold;
            _lblBarcodeValue.AlraLioFontType = EFontType.Standard;
            // 
            // _lblBarcode
            // 
            resources.ApplyResources(_lblBarcode, "_lblBarcode");
            _lblBarcode.BackColor = Color.FromArgb(196, 204, 210);
            _lblBarcode.BorderColor = Color.FromArgb(196, 204, 210);
            _lblBarcode.CausesValidation = false;
            _lblBarcode.ForeColor = Color.FromArgb(91, 91, 91);
            _lblBarcode.Name = "_lblBarcode";
            _lblBarcode.PaintBorder = false;
            _lblBarcode.AlraLioFontSize = EFontSize.Medium;
            _lblBarcode.AlraLioFontStyle = EFontStyle.Bold;
            _lblBarcode.AlraLioFontType = EFontType.Standard;
            // 
            // _lblDeleteSheet
            // 
            resources.ApplyResources(_lblDeleteSheet, "_lblDeleteSheet");
            _lblDeleteSheet.BackColor = Color.FromArgb(196, 204, 210);
            _lblDeleteSheet.BorderColor = Color.FromArgb(196, 204, 210);
            _lblDeleteSheet.CausesValidation = false;
            _lblDeleteSheet.ForeColor = Color.FromArgb(91, 91, 91);
            _lblDeleteSheet.Name = "_lblDeleteSheet";
            _lblDeleteSheet.PaintBorder = false;
            _lblDeleteSheet.AlraLioFontSize = EFontSize.Medium;
            _lblDeleteSheet.AlraLioFontStyle = EFontStyle.Bold;
            _lblDeleteSheet.AlraLioFontType = EFontType.Standard;
            // 
            // _pnlMakeReadyOkProduction
            // 
            resources.ApplyResources(_pnlMakeReadyOkProduction, "_pnlMakeReadyOkProduction");
            _pnlMakeReadyOkProduction.BackColor = Color.FromArgb(196, 204, 210);
            _pnlMakeReadyOkProduction.BackGroundImageSelected = null;
            _pnlMakeReadyOkProduction.BackGroundImageUnSelected = null;
            _pnlMakeReadyOkProduction.MakeReadyButtonEnabled = true;
            _pnlMakeReadyOkProduction.Name = "_pnlMakeReadyOkProduction";
            _pnlMakeReadyOkProduction.OKSheetButtonEnabled = true;
            _pnlMakeReadyOkProduction.Selected = false;
            _pnlMakeReadyOkProduction.MakeReadyButtonClicked += OnMakeReadySelected;
            _pnlMakeReadyOkProduction.ProductionButtonClicked += OnProductionSelected;
            _pnlMakeReadyOkProduction.OKSheetButtonClicked += OnOKSheetSelected;
            _pnlMakeReadyOkProduction.EnableOrDisableSaveBtn += OnEnableOrDisableSaveButton;
            // 
            // _btnDelete
            // 
            resources.ApplyResources(_btnDelete, "_btnDelete");
            _btnDelete.BackColor = Color.FromArgb(196, 204, 210);
            _btnDelete.Icon = null;
            _btnDelete.IconLocation = new Point(0, 0);
            _btnDelete.IconSize = new Size(0, 0);
            _btnDelete.InActive = false;
            _btnDelete.Name = "_btnDelete";
            _btnDelete.Selected = false;
            _btnDelete.TextVerticalCentered = true;
            _btnDelete.TransparentColor = Color.FromArgb(255, 0, 0);
            _btnDelete.AlraLioFontSize = EFontSize.Small;
            _btnDelete.AlraLioFontStyle = EFontStyle.Regular;
            _btnDelete.AlraLioFontType = EFontType.Standard;
            _btnDelete.Click += OnDeleteSheet;
            // 
            // _lblSheetStatus
            // 
            resources.ApplyResources(_lblSheetStatus, "_lblSheetStatus");
            _lblSheetStatus.BackColor = Color.FromArgb(196, 204, 210);
            _lblSheetStatus.BorderColor = Color.FromArgb(196, 204, 210);
            _lblSheetStatus.CausesValidation = false;
            _lblSheetStatus.ForeColor = Color.FromArgb(91, 91, 91);
            _lblSheetStatus.Name = "_lblSheetStatus";
            _lblSheetStatus.PaintBorder = false;
            _lblSheetStatus.AlraLioFontSize = EFontSize.Medium;
            _lblSheetStatus.AlraLioFontStyle = EFontStyle.Bold;
            _lblSheetStatus.AlraLioFontType = EFontType.Standard;
            // 
            // _pnlMemo
            // 
            resources.ApplyResources(_pnlMemo, "_pnlMemo");
            _pnlMemo.BackColor = Color.FromArgb(242, 242, 242);
            _pnlMemo.BackGroundImageSelected = null;
            _pnlMemo.BackGroundImageUnSelected = null;
            _pnlMemo.Name = "_pnlMemo";
            _pnlMemo.Selected = false;
            // 
            // _lblMemo
            // 
            resources.ApplyResources(_lblMemo, "_lblMemo");
            _lblMemo.BackColor = Color.FromArgb(242, 242, 242);
            _lblMemo.BorderColor = Color.FromArgb(196, 204, 210);
            _lblMemo.CausesValidation = false;
            _lblMemo.ForeColor = Color.FromArgb(91, 91, 91);
            _lblMemo.Name = "_lblMemo";
            _lblMemo.PaintBorder = false;
            _lblMemo.AlraLioFontSize = EFontSize.Medium;
            _lblMemo.AlraLioFontStyle = EFontStyle.Bold;
            _lblMemo.AlraLioFontType = EFontType.Standard;
            // 
            // _sheetMemoButton
            // 
            resources.ApplyResources(_sheetMemoButton, "_sheetMemoButton");
            _sheetMemoButton.BackColor = Color.Transparent;
            _sheetMemoButton.ForeColor = Color.Black;
            _sheetMemoButton.Icon = null;
            _sheetMemoButton.IconLocation = new Point(0, 0);
            _sheetMemoButton.IconSize = new Size(0, 0);
            _sheetMemoButton.InActive = false;
            _sheetMemoButton.MaxCharactersAllowed = 255;
            _sheetMemoButton.Name = "_sheetMemoButton";
            _sheetMemoButton.PasswordChar = '\0';
            _sheetMemoButton.Selected = false;
            _sheetMemoButton.TextVerticalCentered = false;
            _sheetMemoButton.TransparentColor = Color.FromArgb(255, 0, 0);
            _sheetMemoButton.AlraLioFontSize = EFontSize.Large;
            _sheetMemoButton.AlraLioFontStyle = EFontStyle.Bold;
            _sheetMemoButton.AlraLioFontType = EFontType.Standard;
            _sheetMemoButton.eTextChangedEvent += OnMemoTextChanged;
            // 
            // _btnSave
            // 
            resources.ApplyResources(_btnSave, "_btnSave");
            _btnSave.BackColor = Color.White;
            _btnSave.ForeColor = Color.White;
            _btnSave.Icon = null;
            _btnSave.IconLocation = new Point(0, 0);
            _btnSave.IconSize = new Size(0, 0);
            _btnSave.InActive = false;
            _btnSave.Name = "_btnSave";
            _btnSave.Selected = false;
            _btnSave.TextVerticalCentered = true;
            _btnSave.TransparentColor = Color.FromArgb(255, 0, 0);
            _btnSave.AlraLioFontSize = EFontSize.Medium;
            _btnSave.AlraLioFontStyle = EFontStyle.Bold;
            _btnSave.AlraLioFontType = EFontType.Standard;
            _btnSave.Click += OnSaveClicked;
            // 
            // _btnCancel
            // 
            resources.ApplyResources(_btnCancel, "_btnCancel");
            _btnCancel.BackColor = Color.FromArgb(196, 204, 210);
            _btnCancel.ForeColor = Color.White;
            _btnCancel.Icon = null;
            _btnCancel.IconLocation = new Point(0, 0);
            _btnCancel.IconSize = new Size(0, 0);
            _btnCancel.InActive = false;
            _btnCancel.Name = "_btnCancel";
            _btnCancel.Selected = false;
            _btnCancel.TextVerticalCentered = true;
            _btnCancel.TransparentColor = Color.FromArgb(255, 0, 0);
            _btnCancel.AlraLioFontSize = EFontSize.Medium;
            _btnCancel.AlraLioFontStyle = EFontStyle.Bold;
            _btnCancel.AlraLioFontType = EFontType.Standard;
            _btnCancel.Click += OnCancelClicked;
            // 
            // _btnView
            // 
            resources.ApplyResources(_btnView, "_btnView");
            _btnView.BackColor = Color.FromArgb(196, 204, 210);
            _btnView.ForeColor = Color.White;
            _btnView.Icon = null;
            _btnView.IconLocation = new Point(0, 0);
            _btnView.IconSize = new Size(0, 0);
            _btnView.InActive = false;
            _btnView.Name = "_btnView";
            _btnView.Selected = false;
            _btnView.TextVerticalCentered = true;
            _btnView.TransparentColor = Color.FromArgb(255, 0, 0);
            _btnView.AlraLioFontSize = EFontSize.Medium;
            _btnView.AlraLioFontStyle = EFontStyle.Bold;
            _btnView.AlraLioFontType = EFontType.Standard;
            _btnView.Click += OnViewClicked;
            // 
            // FrmScannedSheetInfo
            // 
            AutoScaleMode = AutoScaleMode.None;
            CenterPanelVisible = true;
            resources.ApplyResources(this, "$this");
            CloseVisible = true;
            Controls.Add(_btnView);
            Controls.Add(_btnCancel);
            Controls.Add(_btnSave);
            Controls.Add(_sheetMemoButton);
            Controls.Add(_lblMemo);
            Controls.Add(_pnlMemo);
            Controls.Add(_grpbxSheetInfo);
            Name = "FrmScannedSheetInfo";
            Load += FrmScannedSheetInfo_Load;
            Controls.SetChildIndex(_grpbxSheetInfo, 0);
            Controls.SetChildIndex(_pnlMemo, 0);
            Controls.SetChildIndex(_lblMemo, 0);
            Controls.SetChildIndex(_sheetMemoButton, 0);
            Controls.SetChildIndex(_btnSave, 0);
            Controls.SetChildIndex(_btnCancel, 0);
            Controls.SetChildIndex(_btnView, 0);
            _grpbxSheetInfo.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
