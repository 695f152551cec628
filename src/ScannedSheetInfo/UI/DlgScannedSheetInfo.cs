/*
 * A Windows Forms dialog that shows one scanned sheet's number, creation time, status and memo,
 * and turns user actions into events for its subscribers. Every property setter routes its write
 * through SynchronizedInvokeHelper.ExecuteOnCreateThread so it runs on the dialog's creating
 * thread, while the getters read fields and controls directly. Save, delete, view and memo edits
 * each raise their own event. Save then also closes the dialog. The status panel's three buttons
 * update m_eSheetState, and the panel's eEnableOrDisableSaveBtn event is passed on as
 * eSheetStatusSelectedEvent.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.Scalable.Form;
using ATSIICore.Sheets;
using AlraLio.Utility;

namespace ATSII.ScannedSheetInfo.UI
{
    public class DlgScannedSheetInfo : DlgTemplate, IScannedSheetInfoUI
    {
        #region Delegates
        public delegate void DeleteSheetButtonClickedDelegate();
        /// <summary>
        /// The handler gets the dialog itself, so one handler can serve several dialogs and still
        /// tell which one was acted on.
        /// </summary>
        public delegate void SheetDeleteClickedDelegate( DlgScannedSheetInfo dlg );
        #endregion

        #region Events

        /// <summary>
        /// Raised before eDeleteSheetButtonClicked on every delete click.
        /// </summary>
        public event SheetDeleteClickedDelegate eDeleteSheetDeleteClicked;
        public event SaveResultsDelegate eSaveResultsEvent;
        /// <summary>
        /// Raised only from OnSheetStatusChanged, which relays the panel's eEnableOrDisableSaveBtn
        /// event. The three status-button handlers below do not raise it.
        /// </summary>
        public event PnlMakeReadyProductionOK.SheetStateSelectedDelegate eSheetStatusSelectedEvent;
        public event GenericEventHandler eViewScannedColorBarEvent;
        public event GenericEventHandler eViewMemoTextModifiedEvent;
        public event DeleteSheetButtonClickedDelegate eDeleteSheetButtonClicked;
        
        #endregion

        #region Fields
        private PnlMakeReadyProductionOK m_pnlSheetStatus;
        private ScalableLabel m_lblSheetNumber;
        private ScalableLabel m_lblCreationDate;
        private ScalableLabel m_lbledtSheetNumber;
        private ScalableLabel m_lbledtCreationDate;
        private BtnKeyDoubleWidthGray m_btnSave;
        private ScalableLabel m_lblSheetStatus;
        private BtnDelete m_btnDelete;
        private ScalableLabel m_lblDeleteSheet;
        private BtnKeyDoubleWidthGray m_btnDiagView;
        private ScalableLabel m_lblMemo;
        private BtnLargeEditBox m_sheetMemoButton;
        /// <summary>
        /// Written by the ESheetState setter and by the three status-button handlers, and read by
        /// the ESheetState getter without marshalling.
        /// </summary>
        private ESheetState m_eSheetState;
        #endregion

        #region Public Properties
        /// <summary>
        /// Sheet number of the sheet that we are currently viewing. This is
        /// a one based number
        /// </summary>
        public int SheetNumber
        {
            set
            {
                // The anonymous method captures value, so the label gets the number passed to this
                // setter even when the write runs later on the creating thread.
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this, delegate()
                {
                    m_lbledtSheetNumber.Text = value.ToString();
                } );
            }
        }


        /// <summary>
        /// Creation date of the sheet that we are currently viewing
        /// </summary>
        public DateTime CreationTime
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this, delegate()
                {
                    // DateTime.ToString() with no format uses the current culture's general date
                    // and time pattern.
                    m_lbledtCreationDate.Text = value.ToString();
                } );
            }
        }

        /// <summary>
        /// ESheetState of the current scanned sheet that we are currently viewing.
        /// </summary>
        public ESheetState ESheetState
        {
            get
            {
                return m_eSheetState;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this, delegate()
                {
                    m_eSheetState = value;

                    // The field is assigned before this switch, so a value outside the three cases
                    // is stored and then ArgumentException is thrown without any panel button
                    // being selected.
                    switch ( m_eSheetState )
                    {
                        case ESheetState.eMakeReady:
                            m_pnlSheetStatus.SelectMakeReady();
                            break;
                        case ESheetState.eOKSheet:
                            m_pnlSheetStatus.SelectOKSheet();
                            break;
                        case ESheetState.eProduction:
                            m_pnlSheetStatus.SelectProduction();
                            break;
                        default:
                            //Should not get here , if it does we need to investigate
                            throw new ArgumentException( "eSheetState" );
                    }
                } );
            }
        }

        #endregion

        #region Constructor

        public DlgScannedSheetInfo() 
        {
            //Call Component Designer generated code
            InitializeComponent();

            // Starts as OK, so the dialog reports OK from construction on unless something changes
            // it, not only after Save.
            this.DialogResult = DialogResult.OK;

            // Must come after InitializeComponent, because m_pnlSheetStatus does not exist until
            // then.
            AttachDelegates();

            AdjustFormToUsersResolution();

            TitleText = ResourceBundlePressTool.GetResourceBundlePressTool().GetString( "Scanned Sheet Information" );

            // Memo edits are relayed by onMemoTextChanged as eViewMemoTextModifiedEvent.
            m_sheetMemoButton.eTextChangedEvent += new GenericEventHandler( onMemoTextChanged );
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Attaches the delegates for the child controls.
        /// </summary>
        private void AttachDelegates()
        {
            // The panel event uses the same delegate type as eSheetStatusSelectedEvent, so the
            // selected state passes through unchanged.
            m_pnlSheetStatus.eEnableOrDisableSaveBtn += new PnlMakeReadyProductionOK.SheetStateSelectedDelegate(OnSheetStatusChanged);
        }

        private void OnSheetStatusChanged( ESheetState eSheetState )
        {
            // With no subscribers the state change is dropped.
            if ( eSheetStatusSelectedEvent != null )
            {
                eSheetStatusSelectedEvent( eSheetState );
            }
        }

        private void OnMakeReadyClicked()
        {
            // This handler writes the field only inside the marshalled delegate, unlike the
            // OK-sheet and production handlers.
            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, delegate()
            {
                m_eSheetState = ESheetState.eMakeReady;
            } );
        }

        private void OnOkSheetClicked()
        {
            // The direct write makes the getter see the new state right away. The marshalled write
            // below sets the same value again on the creating thread.
            m_eSheetState = ESheetState.eOKSheet;

            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, delegate()
            {
                m_eSheetState = ESheetState.eOKSheet;
            } );
        }

        private void OnProductionClicked()
        {
            m_eSheetState = ESheetState.eProduction;

            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, delegate()
            {
                m_eSheetState = ESheetState.eProduction;
            } );
        }

        /// <summary>
        /// Save handlers run synchronously before DialogResult is set and the dialog closes, so
        /// they can still read SheetMemo and ESheetState.
        /// </summary>
        private void OnSave( object sender, EventArgs e )
        {
            if ( eSaveResultsEvent != null )
            {
                eSaveResultsEvent();
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Neither event closes the dialog here. Closing is left to whoever handles the events.
        /// </summary>
        private void OnDeleteSheetButtonClicked( object sender, EventArgs e )
        {
            //Tell the presenter to delete this sheet
            if ( eDeleteSheetDeleteClicked != null )
            {
                eDeleteSheetDeleteClicked( this );
            }

            //Close this dialog
            if ( eDeleteSheetButtonClicked != null )
            {
                eDeleteSheetButtonClicked();
            }
        }

        /// <summary>
        /// Setting this property to true will Select the DiagView button and to false will unselect
        /// the DiagView button
        /// </summary>
        public bool ViewSelected
        {
            set
            {
                // The Selected flag on the view button only changes its look, because clicks still
                // reach OnViewClicked.
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this, delegate()
                {
                    m_btnDiagView.Selected = value;
                } );
            }
        }

        /// <summary>
        /// Setting this property to true will Select the Delete button and to false will unselect
        /// the Delete button
        /// </summary>
        public bool DeleteSelected
        {
            set
            {
                // As with ViewSelected, this sets only the delete button's Selected flag.
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this, delegate()
                {
                    m_btnDelete.Selected = value;
                } );
            }
        }

        /// <summary>
        /// Select ok sheet  button
        /// </summary>
        public bool OKSheetButtonEnabled
        {
            get
            {
                // Reads the panel directly on the calling thread, while the setter is marshalled.
                return m_pnlSheetStatus.OKSheetButtonEnabled;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this, delegate()
                {
                    m_pnlSheetStatus.OKSheetButtonEnabled = value;
                } );
            }
        }

        /// <summary>
        /// Is save enabled
        /// </summary>
        public bool SaveEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this, delegate()
                {
                    // Only the save button is affected. Its Click handler OnSave stays attached.
                    m_btnSave.Enabled = value;
                } );
            }
        }

        /// <summary>
        /// Sheet memo
        /// </summary>
        public string SheetMemo
        {
            get
            {
                // Read directly, without marshalling, unlike the setter.
                return m_sheetMemoButton.Text;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this, delegate()
                {
                    m_sheetMemoButton.Text = value;
                } );
            }
        }

        /// <summary>
        /// Calls Close on the calling thread with no marshalling, unlike the property setters, and
        /// leaves DialogResult as it is.
        /// </summary>
        public void RequestClose()
        {
            Close();
        }  
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Builds the child controls and applies localized resources before setting each control's
        /// other properties. Each SetChildIndex(…, 0) call moves a control to the front of the
        /// z-order, so the last one, m_sheetMemoButton, ends up frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager( typeof( DlgScannedSheetInfo ) );
            this.m_lblSheetNumber = new ScalableLabel();
            this.m_lblCreationDate = new ScalableLabel();
            this.m_lbledtSheetNumber = new ScalableLabel();
            this.m_lbledtCreationDate = new ScalableLabel();
            this.m_lblSheetStatus = new ScalableLabel();
            this.m_btnSave = new BtnKeyDoubleWidthGray();
            this.m_btnDelete = new BtnDelete();
            this.m_lblDeleteSheet = new ScalableLabel();
            this.m_btnDiagView = new BtnKeyDoubleWidthGray();
            this.m_pnlSheetStatus = new PnlMakeReadyProductionOK();
            this.m_lblMemo = new ScalableLabel();
            this.m_sheetMemoButton = new BtnLargeEditBox();
            this.SuspendLayout();
            // 
            // m_lblClose
            // 
            resources.ApplyResources( this.m_lblClose, "m_lblClose" );
            this.m_lblClose.AlraLioFontSize = (EFontSize)1;
            // 
            // m_btnClose
            // 
            resources.ApplyResources( this.m_btnClose, "m_btnClose" );
            this.m_btnClose.AlraLioFontSize = (EFontSize)1;
            // 
            // m_btnCancel
            // 
            resources.ApplyResources( this.m_btnCancel, "m_btnCancel" );
            this.m_btnCancel.AlraLioFontSize = (EFontSize)1;
            // 
            // m_lblCancel
            // 
            resources.ApplyResources( this.m_lblCancel, "m_lblCancel" );
            // 
            // m_lblSheetNumber
            // 
            resources.ApplyResources( this.m_lblSheetNumber, "m_lblSheetNumber" );
            this.m_lblSheetNumber.BackColor = Color.FromArgb( 205, 205, 205 );
            this.m_lblSheetNumber.BorderColor = Color.Red;
            this.m_lblSheetNumber.CausesValidation = false;
            this.m_lblSheetNumber.ForeColor = Color.Black;
            this.m_lblSheetNumber.Name = "m_lblSheetNumber";
            this.m_lblSheetNumber.PaintBorder = false;
            this.m_lblSheetNumber.AlraLioFontSize = (EFontSize)10;
            this.m_lblSheetNumber.AlraLioFontType = (EFontType)0;
            // 
            // m_lblCreationDate
            // 
            resources.ApplyResources( this.m_lblCreationDate, "m_lblCreationDate" );
            this.m_lblCreationDate.BackColor = Color.FromArgb( 205, 205, 205 );
            this.m_lblCreationDate.BorderColor = Color.Red;
            this.m_lblCreationDate.CausesValidation = false;
            this.m_lblCreationDate.ForeColor = Color.Black;
            this.m_lblCreationDate.Name = "m_lblCreationDate";
            this.m_lblCreationDate.PaintBorder = false;
            this.m_lblCreationDate.AlraLioFontSize = (EFontSize)10;
            this.m_lblCreationDate.AlraLioFontType = (EFontType)0;
            // 
            // m_lbledtSheetNumber
            // 
            resources.ApplyResources( this.m_lbledtSheetNumber, "m_lbledtSheetNumber" );
            this.m_lbledtSheetNumber.BackColor = Color.FromArgb( 205, 205, 205 );
            this.m_lbledtSheetNumber.BorderColor = Color.Red;
            this.m_lbledtSheetNumber.CausesValidation = false;
            this.m_lbledtSheetNumber.ForeColor = Color.Black;
            this.m_lbledtSheetNumber.Name = "m_lbledtSheetNumber";
            this.m_lbledtSheetNumber.PaintBorder = false;
            this.m_lbledtSheetNumber.AlraLioFontSize = (EFontSize)9;
            this.m_lbledtSheetNumber.AlraLioFontStyle = (EFontStyle)2;
            this.m_lbledtSheetNumber.AlraLioFontType = (EFontType)0;
            // 
            // m_lbledtCreationDate
            // 
            resources.ApplyResources( this.m_lbledtCreationDate, "m_lbledtCreationDate" );
            this.m_lbledtCreationDate.BackColor = Color.FromArgb( 205, 205, 205 );
            this.m_lbledtCreationDate.BorderColor = Color.Red;
            this.m_lbledtCreationDate.CausesValidation = false;
            this.m_lbledtCreationDate.ForeColor = Color.Black;
            this.m_lbledtCreationDate.Name = "m_lbledtCreationDate";
            this.m_lbledtCreationDate.PaintBorder = false;
            this.m_lbledtCreationDate.AlraLioFontSize = (EFontSize)9;
            this.m_lbledtCreationDate.AlraLioFontStyle = (EFontStyle)2;
            this.m_lbledtCreationDate.AlraLioFontType = (EFontType)0;
            // 
            // m_lblSheetStatus
            // 
            resources.ApplyResources( this.m_lblSheetStatus, "m_lblSheetStatus" );
            this.m_lblSheetStatus.BackColor = Color.FromArgb( 205, 205, 205 );
            this.m_lblSheetStatus.BorderColor = Color.Red;
            this.m_lblSheetStatus.CausesValidation = false;
            this.m_lblSheetStatus.ForeColor = Color.Black;
            this.m_lblSheetStatus.Name = "m_lblSheetStatus";
            this.m_lblSheetStatus.PaintBorder = false;
            this.m_lblSheetStatus.AlraLioFontSize = (EFontSize)10;
            this.m_lblSheetStatus.AlraLioFontType = (EFontType)0;
            // 
            // m_btnSave
            // 
            resources.ApplyResources( this.m_btnSave, "m_btnSave" );
            this.m_btnSave.BackColor = Color.FromArgb( 205, 205, 205 );
            this.m_btnSave.Icon = null;
            this.m_btnSave.IconLocation = new Point( 0, 0 );
            this.m_btnSave.IconSize = new Size( 0, 0 );
            this.m_btnSave.InActive = false;
            this.m_btnSave.Name = "m_btnSave";
            this.m_btnSave.Selected = false;
            this.m_btnSave.TextVerticalCentered = true;
            this.m_btnSave.TransparentColor = Color.FromArgb( 255, 0, 0 );
            this.m_btnSave.AlraLioFontSize = (EFontSize)10;
            this.m_btnSave.AlraLioFontStyle = (EFontStyle)0;
            this.m_btnSave.AlraLioFontType = (EFontType)0;
            this.m_btnSave.Click += new EventHandler( this.OnSave );
            // 
            // m_btnDelete
            // 
            resources.ApplyResources( this.m_btnDelete, "m_btnDelete" );
            this.m_btnDelete.BackColor = Color.FromArgb( 205, 205, 205 );
            this.m_btnDelete.Icon = null;
            this.m_btnDelete.IconLocation = new Point( 0, 0 );
            this.m_btnDelete.IconSize = new Size( 0, 0 );
            this.m_btnDelete.InActive = false;
            this.m_btnDelete.Name = "m_btnDelete";
            this.m_btnDelete.Selected = false;
            this.m_btnDelete.TextVerticalCentered = true;
            this.m_btnDelete.TransparentColor = Color.FromArgb( 255, 0, 0 );
            this.m_btnDelete.AlraLioFontSize = (EFontSize)0;
            this.m_btnDelete.AlraLioFontStyle = (EFontStyle)0;
            this.m_btnDelete.AlraLioFontType = (EFontType)0;
            this.m_btnDelete.Click += new EventHandler( this.OnDeleteSheetButtonClicked );
            // 
            // m_lblDeleteSheet
            // 
            this.m_lblDeleteSheet.BackColor = Color.FromArgb( 205, 205, 205 );
            this.m_lblDeleteSheet.BorderColor = Color.Red;
            this.m_lblDeleteSheet.CausesValidation = false;
            resources.ApplyResources( this.m_lblDeleteSheet, "m_lblDeleteSheet" );
            this.m_lblDeleteSheet.ForeColor = Color.Black;
            this.m_lblDeleteSheet.Name = "m_lblDeleteSheet";
            this.m_lblDeleteSheet.PaintBorder = false;
            this.m_lblDeleteSheet.AlraLioFontSize = (EFontSize)6;
            this.m_lblDeleteSheet.AlraLioFontType = (EFontType)0;
            // 
            // m_btnDiagView
            // 
            resources.ApplyResources( this.m_btnDiagView, "m_btnDiagView" );
            this.m_btnDiagView.BackColor = Color.FromArgb( 205, 205, 205 );
            this.m_btnDiagView.Icon = null;
            this.m_btnDiagView.IconLocation = new Point( 0, 0 );
            this.m_btnDiagView.IconSize = new Size( 0, 0 );
            this.m_btnDiagView.InActive = false;
            this.m_btnDiagView.Name = "m_btnDiagView";
            this.m_btnDiagView.Selected = false;
            this.m_btnDiagView.TextVerticalCentered = true;
            this.m_btnDiagView.TransparentColor = Color.FromArgb( 255, 0, 0 );
            this.m_btnDiagView.AlraLioFontSize = (EFontSize)10;
            this.m_btnDiagView.AlraLioFontStyle = (EFontStyle)0;
            this.m_btnDiagView.AlraLioFontType = (EFontType)0;
            this.m_btnDiagView.Click += new EventHandler( this.OnViewClicked );
            // 
            // m_pnlSheetStatus
            // 
            resources.ApplyResources( this.m_pnlSheetStatus, "m_pnlSheetStatus" );
            this.m_pnlSheetStatus.BackColor = Color.FromArgb( 205, 205, 205 );
            this.m_pnlSheetStatus.BackGroundImageSelected = null;
            this.m_pnlSheetStatus.BackGroundImageUnSelected = null;
            this.m_pnlSheetStatus.ForeColor = Color.Black;
            this.m_pnlSheetStatus.Name = "m_pnlSheetStatus";
            this.m_pnlSheetStatus.OKSheetButtonEnabled = true;
            this.m_pnlSheetStatus.Selected = false;
            this.m_pnlSheetStatus.ProductionButtonClicked += new PnlMakeReadyProductionOK.ProductionButtonClickedDelegate( this.OnProductionClicked );
            this.m_pnlSheetStatus.OKSheetButtonClicked += new PnlMakeReadyProductionOK.OKSheetButtonClickedDelegate( this.OnOkSheetClicked );
            this.m_pnlSheetStatus.MakeReadyButtonClicked += new PnlMakeReadyProductionOK.MakeReadyButtonClickedDelegate( this.OnMakeReadyClicked );
            // 
            // m_lblMemo
            // 
            resources.ApplyResources( this.m_lblMemo, "m_lblMemo" );
            this.m_lblMemo.BackColor = Color.FromArgb( 205, 205, 205 );
            this.m_lblMemo.BorderColor = Color.Red;
            this.m_lblMemo.CausesValidation = false;
            this.m_lblMemo.ForeColor = Color.Black;
            this.m_lblMemo.Name = "m_lblMemo";
            this.m_lblMemo.PaintBorder = false;
            this.m_lblMemo.AlraLioFontSize = (EFontSize)10;
            this.m_lblMemo.AlraLioFontType = (EFontType)0;
            // 
            // m_sheetMemoButton
            // 
            resources.ApplyResources( this.m_sheetMemoButton, "m_sheetMemoButton" );
            this.m_sheetMemoButton.BackColor = Color.Transparent;
            this.m_sheetMemoButton.ForeColor = Color.Black;
            this.m_sheetMemoButton.Icon = null;
            this.m_sheetMemoButton.IconLocation = new Point( 0, 0 );
            this.m_sheetMemoButton.IconSize = new Size( 0, 0 );
            this.m_sheetMemoButton.InActive = false;
            this.m_sheetMemoButton.MaxCharactersAllowed = 255;
            this.m_sheetMemoButton.Name = "m_sheetMemoButton";
            this.m_sheetMemoButton.PasswordChar = '\0';
            this.m_sheetMemoButton.Selected = false;
            this.m_sheetMemoButton.TextVerticalCentered = false;
            this.m_sheetMemoButton.TransparentColor = Color.FromArgb( 255, 0, 0 );
            this.m_sheetMemoButton.AlraLioFontSize = (EFontSize)7;
            this.m_sheetMemoButton.AlraLioFontStyle = (EFontStyle)2;
            this.m_sheetMemoButton.AlraLioFontType = (EFontType)0;
            // 
            // DlgScannedSheetInfo
            // 
            this.CancelMode = true;
            resources.ApplyResources( this, "$this" );
            this.CloseMode = false;
            this.Controls.Add( this.m_sheetMemoButton );
            this.Controls.Add( this.m_lblMemo );
            this.Controls.Add( this.m_btnDiagView );
            this.Controls.Add( this.m_lblDeleteSheet );
            this.Controls.Add( this.m_btnDelete );
            this.Controls.Add( this.m_btnSave );
            this.Controls.Add( this.m_lblSheetNumber );
            this.Controls.Add( this.m_pnlSheetStatus );
            this.Controls.Add( this.m_lblCreationDate );
            this.Controls.Add( this.m_lbledtSheetNumber );
            this.Controls.Add( this.m_lbledtCreationDate );
            this.Controls.Add( this.m_lblSheetStatus );
            this.Name = "DlgScannedSheetInfo";
            this.SizeOfDialog = new Size( 650, 600 );
            this.Controls.SetChildIndex( this.m_btnCancel, 0 );
            this.Controls.SetChildIndex( this.m_lblCancel, 0 );
            this.Controls.SetChildIndex( this.m_btnClose, 0 );
            this.Controls.SetChildIndex( this.m_lblClose, 0 );
            this.Controls.SetChildIndex( this.m_lblSheetStatus, 0 );
            this.Controls.SetChildIndex( this.m_lbledtCreationDate, 0 );
            this.Controls.SetChildIndex( this.m_lbledtSheetNumber, 0 );
            this.Controls.SetChildIndex( this.m_lblCreationDate, 0 );
            this.Controls.SetChildIndex( this.m_pnlSheetStatus, 0 );
            this.Controls.SetChildIndex( this.m_lblSheetNumber, 0 );
            this.Controls.SetChildIndex( this.m_btnSave, 0 );
            this.Controls.SetChildIndex( this.m_btnDelete, 0 );
            this.Controls.SetChildIndex( this.m_lblDeleteSheet, 0 );
            this.Controls.SetChildIndex( this.m_btnDiagView, 0 );
            this.Controls.SetChildIndex( this.m_lblMemo, 0 );
            this.Controls.SetChildIndex( this.m_sheetMemoButton, 0 );
            this.ResumeLayout( false );
        }
        #endregion

        /// <summary>
        /// This delegate will be called when the user clicks on the view sheet button.
        /// </summary>
        private void OnViewClicked( object sender, EventArgs e )
        {
            // Like the other events here, nothing happens when no handler is attached.
            if ( eViewScannedColorBarEvent != null )
            {
                eViewScannedColorBarEvent();
            }
        }

        /// <summary>
        /// Subscribed in the constructor to m_sheetMemoButton.eTextChangedEvent. It fires for every
        /// text change the button reports, including changes made through the SheetMemo setter.
        /// </summary>
        private void onMemoTextChanged()
        {
            if ( eViewMemoTextModifiedEvent != null )
            {
                eViewMemoTextModifiedEvent();
            }
        }
    }
}
