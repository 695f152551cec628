/*
 * Shows a small navigation form with four buttons (first, jump to sheet number, last, jump to OK
 * sheet) and two labels over a grey rounded panel. Each button's Click goes to a private handler
 * that raises a matching parameterless public event, and the form's Deactivate raises
 * eLoseFrmFocusDelegate, so the owner decides what navigation actually does. The owner can enable
 * or disable the buttons, or mark the jump-to-sheet button selected, through write-only
 * properties. The public constructor builds the controls from resources, then replaces their
 * layout with fixed coordinates and sets the transparency colours.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.Localization;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.Scalable.Form;
using AlraLio.UI.TigerStudio;
using AlraLio.Utility;

namespace ATSII.BottomToolBar
{
    /// <summary>
    /// Form where there are buttons to navigate through the OK sheets and regular sheets
    /// </summary>
    public class FrmOkSheetAndSheetNavigation : ScalableForm
    {
        #region Member Variables

        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblJumpToSheet;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_lblJumpToOkSheet;
        private AlraLio.UI.TigerStudio.RoundedCornerPanel _roundedBackPanel;
        private ATSII.View.BottomToolbar.BtnJumpToOk _btnJumpToOk;
        private ATSII.View.BottomToolbar.BtnJumpToFirst _btnJumpToFirst;
        private ATSII.View.BottomToolbar.BtnJumpToSheetNumber _btnJumpToSheetNumber;
        private ATSII.View.BottomToolbar.BtnJumpToLast _btnJumpToLast;

        private readonly Container _components;

        #endregion

        #region Attributes

        /// <summary>
        /// Enables the ability to disable the "Jump to first sheet" button.
        /// </summary>
        public virtual bool LoadFirstButtonEnabled
        {
            set
            {
                // The property has no getter, so the state can't be read back here; the assignment
                // is passed as a delegate to SynchronizedInvokeHelper.ExecuteOnCreateThread
                // together with this form instead of being done inline, and the other setters
                // below follow the same pattern.
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this,
                new MethodInvoker( delegate
                {
                    this._btnJumpToFirst.Enabled = value;
                } ) );
            }
        }

        /// <summary>
        /// Enables the ability to disable the "Jump to last sheet" button.
        /// </summary>
        public virtual bool LoadLastButtonEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this,
                new MethodInvoker( delegate
                {
                    this._btnJumpToLast.Enabled = value;
                } ) );
            }
        }

        /// <summary>
        /// Enables the ability to disable the "Jump to sheet" button.
        /// </summary>
        public virtual bool JumpToSheetButtonEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this,
                new MethodInvoker( delegate
                {
                    this._btnJumpToSheetNumber.Enabled = value;
                } ) );
            }
        }

        /// <summary>
        /// Enables the ability to disable the "Jump to OK sheet" button.
        /// </summary>
        public virtual bool JumpToOkSheetButtonEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this,
                new MethodInvoker( delegate
                {
                    this._btnJumpToOk.Enabled = value;
                } ) );
            }
        }

        /// <summary>
        /// Determines if the btnJumpToSheetNumber is selected.
        /// </summary>
        public virtual bool JumpToSheetButtonSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this,
                new MethodInvoker( delegate
                {
                    // Unlike the other setters, this one changes the button's Selected state, not
                    // Enabled.
                    _btnJumpToSheetNumber.Selected = value;
                } ) );
            }
        }

        #endregion Attributes

        #region Initialization

        /// <summary>
        /// The FrmOkSheetAndSheetNavigation constructor.
        /// </summary>
        public FrmOkSheetAndSheetNavigation()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Must run after InitializeComponent, because ApplyResources there sets locations and
            // sizes from the resource file; run earlier, the resource values would overwrite the
            // fixed layout.
            FixLayoutOfForeignResources();

            // Making BackColor equal to TransparencyKey turns every uncovered pixel of the form
            // transparent, so only the panel and controls show; this replaces the Lime back colour
            // and the (250, 0, 0) key set in InitializeComponent.
            BackColor = Color.Azure;
            TransparencyKey = Color.Azure;

            // Replaces the Transparent back colour from InitializeComponent with the same grey the
            // labels and buttons use, so the panel is painted and is not hit by the Azure
            // transparency key.
            _roundedBackPanel.BackColor = Color.FromArgb( 196, 204, 210 );
            
            // Runs last, so it acts on the final fixed positions and sizes rather than on the
            // resource values.
            this.AdjustFormToUsersResolution();
        }

        /// <summary>
        /// Constructor used for testing; does not build the controls.
        /// </summary>
        protected FrmOkSheetAndSheetNavigation( bool bForTesting )
        {
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The container is disposed only on an explicit Dispose (disposing true), never from
            // the finalizer path; base.Dispose is called in every case.
            if( disposing && _components != null )
            {
                _components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOkSheetAndSheetNavigation));
            this.m_lblJumpToSheet = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblJumpToOkSheet = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._roundedBackPanel = new AlraLio.UI.TigerStudio.RoundedCornerPanel();
            this._btnJumpToLast = new ATSII.View.BottomToolbar.BtnJumpToLast();
            this._btnJumpToSheetNumber = new ATSII.View.BottomToolbar.BtnJumpToSheetNumber();
            this._btnJumpToFirst = new ATSII.View.BottomToolbar.BtnJumpToFirst();
            this._btnJumpToOk = new ATSII.View.BottomToolbar.BtnJumpToOk();
            this.SuspendLayout();

            // m_lblJumpToSheet:
            resources.ApplyResources(this.m_lblJumpToSheet, "m_lblJumpToSheet");
            this.m_lblJumpToSheet.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_lblJumpToSheet.BorderColor = System.Drawing.Color.Red;
            this.m_lblJumpToSheet.CausesValidation = false;
            this.m_lblJumpToSheet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblJumpToSheet.Name = "m_lblJumpToSheet";
            this.m_lblJumpToSheet.PaintBorder = false;
            this.m_lblJumpToSheet.AlraLioFontSize = ((AlraLio.UI.EFontSize)(AlraLio.UI.EFontSize.SmallInches));
            this.m_lblJumpToSheet.AlraLioFontStyle = ((AlraLio.UI.EFontStyle)(AlraLio.UI.EFontStyle.Normal));
            this.m_lblJumpToSheet.AlraLioFontType = ((AlraLio.UI.EFontType)(AlraLio.UI.EFontType.Calibri));

            // _lblJumpToOkSheet
            resources.ApplyResources(this.m_lblJumpToOkSheet, "m_lblJumpToOkSheet");
            this.m_lblJumpToOkSheet.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.m_lblJumpToOkSheet.BorderColor = System.Drawing.Color.Red;
            this.m_lblJumpToOkSheet.CausesValidation = false;
            this.m_lblJumpToOkSheet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblJumpToOkSheet.Name = "m_lblJumpToOkSheet";
            this.m_lblJumpToOkSheet.PaintBorder = false;
            this.m_lblJumpToOkSheet.AlraLioFontSize = ((AlraLio.UI.EFontSize)(AlraLio.UI.EFontSize.SmallInches));
            this.m_lblJumpToOkSheet.AlraLioFontStyle = ((AlraLio.UI.EFontStyle)(AlraLio.UI.EFontStyle.Normal));
            this.m_lblJumpToOkSheet.AlraLioFontType = ((AlraLio.UI.EFontType)(AlraLio.UI.EFontType.Calibri));

            // _roundedBackPanel
            resources.ApplyResources(this._roundedBackPanel, "_roundedBackPanel");
            this._roundedBackPanel.BackColor = System.Drawing.Color.Transparent;
            this._roundedBackPanel.BackGroundImageSelected = null;
            this._roundedBackPanel.BackGroundImageUnSelected = null;
            this._roundedBackPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._roundedBackPanel.DrawBorder = true;
            this._roundedBackPanel.Name = "_roundedBackPanel";
            this._roundedBackPanel.RoundCorners = 10;
            this._roundedBackPanel.Selected = false;

            // _btnJumpToLast
            resources.ApplyResources(this._btnJumpToLast, "_btnJumpToLast");
            this._btnJumpToLast.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._btnJumpToLast.Icon = null;
            this._btnJumpToLast.IconLocation = new System.Drawing.Point(0, 0);
            this._btnJumpToLast.IconSize = new System.Drawing.Size(0, 0);
            this._btnJumpToLast.InActive = false;
            this._btnJumpToLast.Name = "_btnJumpToLast";
            this._btnJumpToLast.Selected = false;
            this._btnJumpToLast.TextVerticalCentered = true;
            this._btnJumpToLast.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnJumpToLast.AlraLioFontSize = AlraLio.UI.EFontSize.ExtraSmallInches;
            this._btnJumpToLast.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnJumpToLast.AlraLioFontType = AlraLio.UI.EFontType.Calibri;
            this._btnJumpToLast.Click += new System.EventHandler(this.OnLastSheetButtonClicked);

            // _btnJumpToSheetNumber
            resources.ApplyResources(this._btnJumpToSheetNumber, "_btnJumpToSheetNumber");
            this._btnJumpToSheetNumber.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._btnJumpToSheetNumber.Icon = null;
            this._btnJumpToSheetNumber.IconLocation = new System.Drawing.Point(0, 0);
            this._btnJumpToSheetNumber.IconSize = new System.Drawing.Size(0, 0);
            this._btnJumpToSheetNumber.InActive = false;
            this._btnJumpToSheetNumber.Name = "_btnJumpToSheetNumber";
            this._btnJumpToSheetNumber.Selected = false;
            this._btnJumpToSheetNumber.TextVerticalCentered = true;
            this._btnJumpToSheetNumber.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._btnJumpToSheetNumber.AlraLioFontSize = global::AlraLio.UI.EFontSize.ExtraSmallInches;
            this._btnJumpToSheetNumber.AlraLioFontStyle = global::AlraLio.UI.EFontStyle.Bold;
            this._btnJumpToSheetNumber.AlraLioFontType = global::AlraLio.UI.EFontType.Calibri;
            this._btnJumpToSheetNumber.Click += new System.EventHandler(this.OnJumpToSheetButtonClicked);

            // _btnJumpToFirst
            resources.ApplyResources(this._btnJumpToFirst, "_btnJumpToFirst");
            this._btnJumpToFirst.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._btnJumpToFirst.Icon = null;
            this._btnJumpToFirst.IconLocation = new System.Drawing.Point(0, 0);
            this._btnJumpToFirst.IconSize = new System.Drawing.Size(0, 0);
            this._btnJumpToFirst.InActive = false;
            this._btnJumpToFirst.Name = "_btnJumpToFirst";
            this._btnJumpToFirst.Selected = false;
            this._btnJumpToFirst.TextVerticalCentered = true;
            this._btnJumpToFirst.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._btnJumpToFirst.AlraLioFontSize = AlraLio.UI.EFontSize.ExtraSmallInches;
            this._btnJumpToFirst.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnJumpToFirst.AlraLioFontType = AlraLio.UI.EFontType.Calibri;
            this._btnJumpToFirst.Click += new System.EventHandler(this.OnFirstSheetButtonClicked);

            // _btnJumpToOk
            resources.ApplyResources(this._btnJumpToOk, "_btnJumpToOk");
            this._btnJumpToOk.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._btnJumpToOk.Icon = null;
            this._btnJumpToOk.IconLocation = new System.Drawing.Point(0, 0);
            this._btnJumpToOk.IconSize = new System.Drawing.Size(0, 0);
            this._btnJumpToOk.InActive = false;
            this._btnJumpToOk.Name = "_btnJumpToOk";
            this._btnJumpToOk.Selected = false;
            this._btnJumpToOk.TextVerticalCentered = true;
            this._btnJumpToOk.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._btnJumpToOk.AlraLioFontSize = AlraLio.UI.EFontSize.ExtraSmallInches;
            this._btnJumpToOk.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnJumpToOk.AlraLioFontType = AlraLio.UI.EFontType.Calibri;
            this._btnJumpToOk.Click += new System.EventHandler(this.OnJumpToOKButtonClicked);

            // FrmOkSheetAndSheetNavigation
            this.BackColor = System.Drawing.Color.Lime;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._btnJumpToLast);
            this.Controls.Add(this._btnJumpToSheetNumber);
            this.Controls.Add(this._btnJumpToFirst);
            this.Controls.Add(this._btnJumpToOk);
            this.Controls.Add(this.m_lblJumpToOkSheet);
            this.Controls.Add(this.m_lblJumpToSheet);
            this.Controls.Add(this._roundedBackPanel);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "FrmOkSheetAndSheetNavigation";
            this.ShowInTaskbar = false;
            this.TransparencyKey = System.Drawing.Color.FromArgb(250, 0, 0);
            this.Deactivate += new System.EventHandler(this.OnLoseFrmFocus);
            this.ResumeLayout(false);
        }
        #endregion

        #endregion Initialization

        #region Internal Methods

        #endregion Internal Methods

        #region Private Methods

        /// <summary>
        /// Once the IDE generates the layout file, it applies this after it pulls in the resources. If we want to set the
        /// layout below the resources must be below the layout.
        /// </summary>
        private void FixLayoutOfForeignResources()
        {
            Location = new Point( 0, 0 );
            // Fixed 212 x 200 layout: three 44-pixel buttons at x 20, 84 and 148 leave 20-pixel
            // gaps and a 20-pixel margin on each side (148 + 44 = 192, 212 - 192 = 20); rows stack
            // as label 4-44, buttons 47-91, label 97-133, OK button 136-180.
            Size = new Size( 212, 200 );

            // _lblJumpToSheet
            m_lblJumpToSheet.Location = new Point( 10, 4 );
            // Both labels span x 10 to 202, the full width less a 10-pixel margin on each side.
            m_lblJumpToSheet.Size = new Size( 192, 40 );

            // _btnJumpToFirst
            _btnJumpToFirst.Location = new Point( 20, 47 );
            _btnJumpToFirst.Size = new Size( 44, 44 );

            // _btnJumpToSheetNumber
            _btnJumpToSheetNumber.Location = new Point( 84, 47 );
            _btnJumpToSheetNumber.Size = new Size( 44, 44 );

            // _btnJumpToLast
            _btnJumpToLast.Location = new Point( 148, 47 );
            _btnJumpToLast.Size = new Size( 44, 44 );

            // _lblJumpToOkSheet
            m_lblJumpToOkSheet.Location = new Point( 10, 97 );
            m_lblJumpToOkSheet.Size = new Size( 192, 36 );

            // _btnJumpToOk
            _btnJumpToOk.Location = new Point( 84, 136 );
            // The OK button shares x 84 with the jump-to-sheet button, so it sits centred under
            // the middle of the row above.
            _btnJumpToOk.Size = new Size( 44, 44 );
        }

        #endregion Private Methods

        #region Event Handlers

        #region Events

        /// <summary>
        /// Notifies the subscriber that the Ok sheet button has been clicked.
        /// </summary>
        public event JumpToOKButtonClickedDelegate JumpToOKButtonClicked;
        public delegate void JumpToOKButtonClickedDelegate();
        private void OnJumpToOKButtonClicked( object sender, EventArgs e )
        {
            // With no subscriber the click is ignored; each handler below follows the same
            // check-then-invoke pattern.
            if( JumpToOKButtonClicked != null )
            {
                JumpToOKButtonClicked();
            }
        }

        /// <summary>
        /// Notifies the subscriber that the goto sheet button has been clicked.
        /// </summary>
        public event JumpToSheetButtonClickedDelegate JumpToSheetButtonClicked;
        public delegate void JumpToSheetButtonClickedDelegate();
        private void OnJumpToSheetButtonClicked( object sender, EventArgs e )
        {
            if( JumpToSheetButtonClicked != null )
            {
                JumpToSheetButtonClicked();
            }
        }

        /// <summary>
        /// Notifies the subscriber that the goto first sheet button has been clicked.
        /// </summary>
        public event FirstSheetButtonClickedDelegate FirstSheetButtonClicked;
        public delegate void FirstSheetButtonClickedDelegate();
        private void OnFirstSheetButtonClicked( object sender, EventArgs e )
        {
            if( FirstSheetButtonClicked != null )
            {
                FirstSheetButtonClicked();
            }
        }

        /// <summary>
        /// Notifies the subscriber that the goto last sheet button has been clicked.
        /// </summary>
        public event LastSheetButtonClickedDelegate LastSheetButtonClicked;
        public delegate void LastSheetButtonClickedDelegate();
        private void OnLastSheetButtonClicked( object sender, EventArgs e )
        {
            if( LastSheetButtonClicked != null )
            {
                LastSheetButtonClicked();
            }
        }

        /// <summary>
        /// Notifies the subscriber that the form lost focus.
        /// </summary>
        public event LoseFrmFocusDelegate eLoseFrmFocusDelegate;
        public delegate void LoseFrmFocusDelegate();
        /// <summary>
        /// Wired to the form's Deactivate event, so it fires whenever another window becomes
        /// active, not only when the user clicks a button here.
        /// </summary>
        private void OnLoseFrmFocus( object sender, EventArgs e )
        {
            if( eLoseFrmFocusDelegate != null )
            {
                eLoseFrmFocusDelegate();
            }
        }

        #endregion Events

        #endregion Event Handlers
    }
}
