/*
 * Shows a press name and two rows of mini inkwells, front in the top row and back in the bottom
 * row, each row paired with a picture box. Every public setter and method wraps its UI change in a
 * lambda passed to SynchronizedInvokeHelper.ExecuteOnCreateThread with this panel as target. The
 * bFront flag picks the top PnlMiniInkwells when true and the bottom one otherwise. Every child
 * and the panel itself route Click to OnClick, so a click anywhere raises the one
 * PressAndInksClicked event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;
using AlraLio.Localization;

namespace ATSII.View.TopToolbarTools
{
    public class PnlJobSetupPressInks : ScalablePanel
    {
        private IContainer components;
        private ScalableLabel _lblPressName;
        private ScalableLabel _lblHeader;
        private ScalablePictureBox _pctrbxBottom;
        private ScalablePictureBox _pctrbxTop;
        private PnlMiniInkwells _pnlInkwellsTop;
        private PnlMiniInkwells _pnlInkwellsBottom;

        public PnlJobSetupPressInks()
        {
            InitializeComponent();
            // Asian-character cultures get PX16 for the press name instead of the PX14 set in
            // InitializeComponent.
            if ( CultureManager.IsCurrentCultureAsianCharacters() )
            {
                _lblPressName.AlraLioFontSize = EFontSize.PX16;
            }

        }
        /// <summary>
        /// Write-only, like every property here: callers push values in and nothing reads them
        /// back.
        /// </summary>
        public virtual string PressName
        {
            set 
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, 
                    ()=>
                    {
                        _lblPressName.Text = value;
                    }
                );
            }
        }
        /// <summary>
        /// Shows or hides the top inkwell row and its picture together, so the two never disagree.
        /// </summary>
        public virtual bool FrontPressVisible
        { set 
          {
              SynchronizedInvokeHelper.ExecuteOnCreateThread(this, 
              () =>
              {
                  _pnlInkwellsTop.Visible = value;
                  _pctrbxTop.Visible = value;
              }
              );
          }
        }
        /// <summary>
        /// Same pairing as FrontPressVisible, but for the bottom row and picture.
        /// </summary>
        public virtual bool BackPressVisible
        { set 
          {
              SynchronizedInvokeHelper.ExecuteOnCreateThread(this, 
              () =>
              {
                  _pnlInkwellsBottom.Visible = value;
                  _pctrbxBottom.Visible = value;
              }
              );
          }
        }
        /// <summary>
        /// Both rows are initialized with the same amount, so front and back get one shared well
        /// count from this setter.
        /// </summary>
        public virtual EInkWellAmount InkWellAmount
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                    () =>
                    {
                        _pnlInkwellsTop.InitializeInkWells( value );
                        _pnlInkwellsBottom.InitializeInkWells( value );
                    }
                );
            }
        }
        /// <summary>
        /// iIndex goes to the chosen row unchanged, and any range check is left to PnlMiniInkwells;
        /// SetInkWellColor(false, 2, Color.Cyan) colors index 2 of the bottom row.
        /// </summary>
        public virtual void SetInkWellColor( bool bFront, int iIndex, Color color )
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, 
                () => 
                {    
                    if ( bFront )
                        _pnlInkwellsTop.SetInkWellColor( iIndex, color );
                    else
                        _pnlInkwellsBottom.SetInkWellColor( iIndex, color );
                }
            );            
        }
        public virtual void SetInkWellVisible( bool bFront, int iIndex, bool bVisible )
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, 
                () => 
                {    
                    if ( bFront )
                        _pnlInkwellsTop.SetInkWellVisible( iIndex, bVisible );
                    else
                        _pnlInkwellsBottom.SetInkWellVisible( iIndex, bVisible );
                }
            );            
        }
        public virtual void SetInkWellEmpty( bool bFront, int iIndex, bool bEmpty )
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, 
                () => 
                {    
                    if ( bFront )
                    {
                        this._pnlInkwellsTop.SetInkWellEmpty( iIndex, bEmpty );
                    }
                    else
                    {
                        this._pnlInkwellsBottom.SetInkWellEmpty( iIndex, bEmpty );
                    }
                }
            );            
        }
        /// <summary>
        /// Hides both sides and blanks the name but leaves inkwell amounts, colors, visibility and
        /// empty flags untouched. The setters it calls each go through the helper again.
        /// </summary>
        public void Clear()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, 
                () =>    
                {
                    BackPressVisible = false;
                    FrontPressVisible = false;
                    PressName = "";
                }
            );
        }
        private void OnClick(object sender, EventArgs e)
        {
            // The null-conditional call makes a click with no subscribers a no-op.
            PressAndInksClicked?.Invoke();
        }

        public event Action PressAndInksClicked;

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this check skips it while it is
            // still null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the children, applies localized layout and text from the resource manager, and
        /// wires every Click to OnClick. BeginInit and SuspendLayout defer layout until the
        /// matching calls at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PnlJobSetupPressInks));
            this._lblPressName = new ScalableLabel();
            this._lblHeader = new ScalableLabel();
            this._pctrbxBottom = new ScalablePictureBox();
            this._pctrbxTop = new ScalablePictureBox();
            this._pnlInkwellsTop = new PnlMiniInkwells();
            this._pnlInkwellsBottom = new PnlMiniInkwells();
            ((ISupportInitialize)(this._pctrbxBottom)).BeginInit();
            ((ISupportInitialize)(this._pctrbxTop)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblPressName
            // 
            resources.ApplyResources(this._lblPressName, "_lblPressName");
            this._lblPressName.BackColor = Color.FromArgb(51, 51, 51);
            this._lblPressName.BorderColor = Color.Red;
            this._lblPressName.CausesValidation = false;
            this._lblPressName.Name = "_lblPressName";
            this._lblPressName.PaintBorder = false;
            this._lblPressName.AlraLioFontSize = EFontSize.PX14;
            this._lblPressName.AlraLioFontStyle = EFontStyle.Bold;
            this._lblPressName.AlraLioFontType = EFontType.Standard;
            this._lblPressName.Click += new EventHandler(this.OnClick);
            // 
            // _lblHeader
            // 
            resources.ApplyResources(this._lblHeader, "_lblHeader");
            this._lblHeader.BackColor = Color.FromArgb(51, 51, 51);
            this._lblHeader.BorderColor = Color.Red;
            this._lblHeader.CausesValidation = false;
            this._lblHeader.Name = "_lblHeader";
            this._lblHeader.PaintBorder = false;
            this._lblHeader.AlraLioFontSize = EFontSize.PX24;
            this._lblHeader.AlraLioFontType = EFontType.Standard;
            this._lblHeader.Click += new EventHandler(this.OnClick);
            // 
            // _pctrbxBottom
            // 
            resources.ApplyResources(this._pctrbxBottom, "_pctrbxBottom");
            this._pctrbxBottom.Name = "_pctrbxBottom";
            this._pctrbxBottom.TabStop = false;
            this._pctrbxBottom.TransparentColor = Color.FromArgb(255, 0, 0);
            this._pctrbxBottom.Click += new EventHandler(this.OnClick);
            // 
            // _pctrbxTop
            // 
            resources.ApplyResources(this._pctrbxTop, "_pctrbxTop");
            this._pctrbxTop.Name = "_pctrbxTop";
            this._pctrbxTop.TabStop = false;
            this._pctrbxTop.TransparentColor = Color.FromArgb(255, 0, 0);
            this._pctrbxTop.Click += new EventHandler(this.OnClick);
            // 
            // _pnlInkwellsTop
            // 
            resources.ApplyResources(this._pnlInkwellsTop, "_pnlInkwellsTop");
            this._pnlInkwellsTop.BackColor = Color.FromArgb(51, 51, 51);
            this._pnlInkwellsTop.BackGroundImageSelected = null;
            this._pnlInkwellsTop.BackGroundImageUnSelected = null;
            this._pnlInkwellsTop.Name = "_pnlInkwellsTop";
            this._pnlInkwellsTop.Selected = false;
            this._pnlInkwellsTop.Click += new EventHandler(this.OnClick);
            // 
            // _pnlInkwellsBottom
            // 
            resources.ApplyResources(this._pnlInkwellsBottom, "_pnlInkwellsBottom");
            this._pnlInkwellsBottom.BackColor = Color.FromArgb(51, 51, 51);
            this._pnlInkwellsBottom.BackGroundImageSelected = null;
            this._pnlInkwellsBottom.BackGroundImageUnSelected = null;
            this._pnlInkwellsBottom.Name = "_pnlInkwellsBottom";
            this._pnlInkwellsBottom.Selected = false;
            this._pnlInkwellsBottom.Click += new EventHandler(this.OnClick);
            // 
            // PnlJobSetupPressInks
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(51, 51, 51);
            this.Controls.Add(this._pnlInkwellsBottom);
            this.Controls.Add(this._pnlInkwellsTop);
            this.Controls.Add(this._pctrbxTop);
            this.Controls.Add(this._pctrbxBottom);
            this.Controls.Add(this._lblPressName);
            this.Controls.Add(this._lblHeader);
            this.ForeColor = Color.White;
            this.Name = "PnlJobSetupPressInks";
            resources.ApplyResources(this, "$this");
            this.Click += new EventHandler(this.OnClick);
            ((ISupportInitialize)(this._pctrbxBottom)).EndInit();
            ((ISupportInitialize)(this._pctrbxTop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
