/*
 * A toolbar panel of five caption-and-button pairs that pick a graph view: density, G7 full, G7
 * gray, best match and more. A click marks its button as the selected one and then raises
 * GraphViewClicked with the matching EGraphView. Selection is kept exclusive by clearing all five
 * Selected flags before setting one. The remaining members look up a button by EGraphView through
 * the same five-way switch, either to read its size or location or to change whether it is
 * enabled. IsCTV_Visible can hide the best-match pair and slide the More pair left.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ATSII.UI;
using AlraLio.Localization;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;


namespace ATSII.View.TopToolbar
{
    /// <summary>
    /// PnlGraphViews holds this panel as IPnlGraphView through its ActivePanel property and
    /// forwards selection, enabling and size queries to it when the G7 standard is shown.
    /// </summary>
    public class PnlGraphViewG7 : ScalablePanel, IPnlGraphView
    {
        #region Scalable level two control members

        private ScalableLabel _lblDensity;
        private BtnSolidInkDensity _btnSolidInkDensity;

        private ScalableLabel _lblMore;
        private BtnMore _btnMore;

        private BtnG7 _btnG7;
        private ScalableLabel _lblG7;

        /// <summary>
        /// Has the same button type as _btnG7. The two are told apart only by the click handlers
        /// wired in InitializeComponent: OnG7GrayClicked here, OnG7Clicked there.
        /// </summary>
        private BtnG7 _btnG7Gray;
        private ScalableLabel _lblG7Gray;

        private ScalableLabel _lblBestMatch;
        private ATSII.View.TopToolbar.More.BtnBestMatch _btnBestMatch;

        #endregion

        #region Scalable Level one Events

        /// <summary>
        /// Raised after the clicked button has been marked selected. PnlGraphViews subscribes to it
        /// and re-raises the value as its own ButtonClicked.
        /// </summary>
        public event Action<ATSII.UI.EGraphView> GraphViewClicked;

        #endregion

        #region Scalable level one Constructor

        public PnlGraphViewG7()
        {
            // This call is required for the Windows Forms designer.
            InitializeComponent();

            // Change the Font Size for the asian characters.
            if (CultureManager.IsCurrentCultureAsianCharacters())
            {
                // Captions get Smaller instead of the designer's Small when CultureManager reports
                // an Asian-character culture. This must follow InitializeComponent, because the
                // label fields are null until it runs.
                _lblDensity.AlraLioFontSize = EFontSize.Smaller;
                _lblG7Gray.AlraLioFontSize = EFontSize.Smaller;
                _lblBestMatch.AlraLioFontSize = EFontSize.Smaller;
                _lblG7.AlraLioFontSize = EFontSize.Smaller;
                _lblMore.AlraLioFontSize = EFontSize.Smaller;
            }


        }
        #endregion

        #region Scalable Level Two Interface Contract Methods

        /// <summary>
        /// Sets the selected GraphView.
        /// </summary>
        /// <param name="view">Graph view to set</param>
        public void SetSelectedGraphView(EGraphView view)
        {

            // Selected changes are passed as a delegate to
            // SynchronizedInvokeHelper.ExecuteOnCreateThread with this panel as target.
            // SetViewEnabled and the getters set or read button properties directly instead.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    // Layout is suspended so that the five deselects and the single select are
                    // laid out together at ResumeLayout.
                    SuspendLayout();

                    // Every button is cleared first, so at most one stays selected. For example,
                    // going from Density to G7_Gray clears _btnSolidInkDensity here and then sets
                    // only _btnG7Gray in the switch.
                    _btnSolidInkDensity.Selected = false;
                    _btnG7.Selected = false;
                    _btnG7Gray.Selected = false;                 
                    _btnBestMatch.Selected = false;
                    _btnMore.Selected = false;
              
                    // A view outside these five cases matches nothing, so all buttons are left
                    // unselected.
                    switch (view)
                    {
                        case EGraphView.Density:
                            _btnSolidInkDensity.Selected = true;
                            break;
                        case EGraphView.G7_Gray:
                            _btnG7Gray.Selected = true;
                            break;                       
                        case EGraphView.BestMatch:
                            _btnBestMatch.Selected = true;
                            break;
                        case EGraphView.G7_Full:
                            _btnG7.Selected = true;
                            break;
                        case EGraphView.More:
                            _btnMore.Selected = true;
                            break;
                    }
                    ResumeLayout();
                });
        }

        /// <summary>
        /// Clears all five buttons without selecting one. PnlGraphViews.SetGraphSetViewSelected
        /// calls this just before SetSelectedGraphView.
        /// </summary>
        public void UnSelectCurrentScalableControl()
        {

            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                SuspendLayout();
              
                _btnSolidInkDensity.Selected = false;
                _btnG7Gray.Selected = false;              
                _btnBestMatch.Selected = false;
                _btnG7.Selected = false;
                _btnMore.Selected = false;
              
                ResumeLayout();
            });

        }

        /// <summary>
        /// Sets the view enabled.
        /// </summary>
        /// <param name="view">View to set</param>
        /// <param name="enabled">True to enable view, False to disable.</param>
        public void SetViewEnabled(EGraphView view, bool enabled)
        {
            // Enabled is written straight to the button, not through the invoke helper. A view not
            // listed here changes nothing.
            switch (view)
            {
                case EGraphView.Density:
                    _btnSolidInkDensity.Enabled = enabled;
                    break;
                case EGraphView.G7_Gray:
                    _btnG7Gray.Enabled = enabled;
                    break;
                case EGraphView.BestMatch:
                    _btnBestMatch.Enabled = enabled;
                    break;
                case EGraphView.G7_Full:
                    _btnG7.Enabled = enabled;
                    break;
                case EGraphView.More:
                    _btnMore.Enabled = enabled;
                    break;
            }
        }
        
        /// <summary>
        /// Returns the Buttons Height Property
        /// </summary>
        /// <param name="view">View of which the height will be returned</param>
        /// <returns></returns>
        public int GetButtonHeight(EGraphView view)
        {
            // Maps the view to its button. GetButtonLocation and GetButtonWidth follow the same
            // mapping.
            switch (view)
            {
                case EGraphView.Density:
                    return _btnSolidInkDensity.Height;
                case EGraphView.G7_Gray:
                    return _btnG7Gray.Height;
                case EGraphView.BestMatch:
                    return _btnBestMatch.Height;
                case EGraphView.G7_Full:
                    return _btnG7.Height;
                case EGraphView.More:
                    return _btnMore.Height;
                // An unmatched view yields a height of 0 rather than an exception.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the Buttons Location Property
        /// </summary>
        /// <param name="view">View of which the location will be returned</param>
        /// <returns></returns>
        public Point GetButtonLocation(EGraphView view)
        {
            switch (view)
            {
                case EGraphView.Density:
                    return _btnSolidInkDensity.Location;
                case EGraphView.G7_Gray:
                    return _btnG7Gray.Location;
                case EGraphView.BestMatch:
                    return _btnBestMatch.Location;
                case EGraphView.G7_Full:
                    return _btnG7.Location;
                case EGraphView.More:
                    return _btnMore.Location;
                default:
                    // An unmatched view yields the origin point (0, 0).
                    return new Point(0, 0);
            }
        }

        /// <summary>
        /// Returns the Buttons Width Property
        /// </summary>
        /// <param name="view">View of which the width will be returned</param>
        /// <returns></returns>
        public int GetButtonWidth(EGraphView view)
        {
            // An unmatched view yields a width of 0 through the default branch.
            switch (view)
            {
                case EGraphView.Density:
                    return _btnSolidInkDensity.Width;
                case EGraphView.G7_Gray:
                    return _btnG7Gray.Width;
                case EGraphView.BestMatch:
                    return _btnBestMatch.Width;
                case EGraphView.G7_Full:
                    return _btnG7.Width;
                case EGraphView.More:
                    return _btnMore.Width;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Used only for JAWS ZOOM enabled
        /// </summary>
        /// <param name="visible"></param>
        public void IsCTV_Visible(bool visible)
        {
            // Only false has an effect, and true does not undo an earlier false. Two calls with
            // false hide the pair again and move More by 120 pixels in total.
            if (!visible)
            {
                _btnBestMatch.Visible = false;
                _lblBestMatch.Visible = false;
                // The More button and its label move 60 pixels left on X, keeping Y, and both
                // shift together.
                this._btnMore.Location = new Point(this._btnMore.Location.X - 60, this._btnMore.Location.Y);
                this._lblMore.Location = new Point(this._lblMore.Location.X - 60, this._lblMore.Location.Y);
            }
        }
        #endregion

        #region Scalable Level one Button clicked Events.

        #region Scalable level two button clicked events.

        /// <summary>
        /// Notifies subscribers when density button clicked.
        /// </summary>
        /// <param name="sender">sender(Object of type PnlGraphViewG7)</param>
        /// <param name="e">event args</param>
        private void OnDensityClicked(object sender, EventArgs e)
        {
            // The button is marked selected before subscribers are told. The null check means
            // nothing is raised when nobody has subscribed.
            SetSelectedGraphView(EGraphView.Density);
            if (GraphViewClicked != null)
                GraphViewClicked(EGraphView.Density);
        }

        /// <summary>
        /// Notifies subscribers when G7 button clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnG7Clicked(object sender, EventArgs e)
        {
            // Same pattern as OnDensityClicked, with G7_Full passed both to the selection and to
            // the event.
            SetSelectedGraphView(EGraphView.G7_Full);
            if (GraphViewClicked != null)
                GraphViewClicked(EGraphView.G7_Full);
        }

        /// <summary>
        /// Notifies subscribers when G7 Gray button clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnG7GrayClicked(object sender, EventArgs e)
        {
            // Same pattern, with G7_Gray.
            SetSelectedGraphView(EGraphView.G7_Gray);
            if (GraphViewClicked != null)
                GraphViewClicked(EGraphView.G7_Gray);
        }

        /// <summary>
        /// Notifies the subscribers when Best Match button is clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnBestMatchClicked(object sender, EventArgs e)
        {
            // Same pattern, with BestMatch.
            SetSelectedGraphView(EGraphView.BestMatch);
            if (GraphViewClicked != null)
                GraphViewClicked(EGraphView.BestMatch);
        }

        /// <summary>
        /// Notifies the subscribers when More button is clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnMoreClicked(object sender, EventArgs e)
        {
            // Same pattern, with More.
            SetSelectedGraphView(EGraphView.More);
            if (GraphViewClicked != null)
                GraphViewClicked(EGraphView.More);
        }        

        #endregion

        #endregion

        #region Non-Scalable Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on explicit disposal, when disposing is
            // true, and only if it exists. The base panel disposes on every call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlGraphViewG7));
            this._lblDensity = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblMore = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblG7 = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblG7Gray = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblBestMatch = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._btnG7Gray = new ATSII.View.TopToolbar.BtnG7();
            this._btnG7 = new ATSII.View.TopToolbar.BtnG7();
            this._btnMore = new ATSII.View.TopToolbar.BtnMore();
            this._btnSolidInkDensity = new ATSII.View.TopToolbar.BtnSolidInkDensity();
            this._btnBestMatch = new ATSII.View.TopToolbar.More.BtnBestMatch();
            this.SuspendLayout();
            // 
            // _lblDensity
            // 
            resources.ApplyResources(this._lblDensity, "_lblDensity");
            this._lblDensity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._lblDensity.BorderColor = System.Drawing.Color.Red;
            this._lblDensity.CausesValidation = false;
            this._lblDensity.Name = "_lblDensity";
            this._lblDensity.PaintBorder = false;
            this._lblDensity.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this._lblDensity.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._lblDensity.AlraLioFontType = AlraLio.UI.EFontType.H6;
            // 
            // _lblMore
            // 
            resources.ApplyResources(this._lblMore, "_lblMore");
            this._lblMore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._lblMore.BorderColor = System.Drawing.Color.Red;
            this._lblMore.CausesValidation = false;
            this._lblMore.Name = "_lblMore";
            this._lblMore.PaintBorder = false;
            this._lblMore.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this._lblMore.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._lblMore.AlraLioFontType = AlraLio.UI.EFontType.H6;
            // 
            // _lblG7
            // 
            resources.ApplyResources(this._lblG7, "_lblG7");
            this._lblG7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._lblG7.BorderColor = System.Drawing.Color.Red;
            this._lblG7.CausesValidation = false;
            this._lblG7.Name = "_lblG7";
            this._lblG7.PaintBorder = false;
            this._lblG7.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this._lblG7.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._lblG7.AlraLioFontType = AlraLio.UI.EFontType.H6;
            // 
            // _lblG7Gray
            // 
            resources.ApplyResources(this._lblG7Gray, "_lblG7Gray");
            this._lblG7Gray.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._lblG7Gray.BorderColor = System.Drawing.Color.Red;
            this._lblG7Gray.CausesValidation = false;
            this._lblG7Gray.Name = "_lblG7Gray";
            this._lblG7Gray.PaintBorder = false;
            this._lblG7Gray.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this._lblG7Gray.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._lblG7Gray.AlraLioFontType = AlraLio.UI.EFontType.H6;
            // 
            // _lblBestMatch
            // 
            resources.ApplyResources(this._lblBestMatch, "_lblBestMatch");
            this._lblBestMatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._lblBestMatch.BorderColor = System.Drawing.Color.Red;
            this._lblBestMatch.CausesValidation = false;
            this._lblBestMatch.Name = "_lblBestMatch";
            this._lblBestMatch.PaintBorder = false;
            this._lblBestMatch.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this._lblBestMatch.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._lblBestMatch.AlraLioFontType = AlraLio.UI.EFontType.H6;
            // 
            // _btnG7Gray
            // 
            resources.ApplyResources(this._btnG7Gray, "_btnG7Gray");
            this._btnG7Gray.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._btnG7Gray.Icon = null;
            this._btnG7Gray.IconLocation = new System.Drawing.Point(0, 0);
            this._btnG7Gray.IconSize = new System.Drawing.Size(0, 0);
            this._btnG7Gray.InActive = false;
            this._btnG7Gray.Name = "_btnG7Gray";
            this._btnG7Gray.Selected = false;
            this._btnG7Gray.TextVerticalCentered = true;
            this._btnG7Gray.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnG7Gray.AlraLioFontSize = AlraLio.UI.EFontSize.Micro;
            this._btnG7Gray.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnG7Gray.AlraLioFontType = AlraLio.UI.EFontType.H6;
            this._btnG7Gray.Click += new System.EventHandler(this.OnG7GrayClicked);
            // 
            // _btnG7
            // 
            resources.ApplyResources(this._btnG7, "_btnG7");
            this._btnG7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._btnG7.Icon = null;
            this._btnG7.IconLocation = new System.Drawing.Point(0, 0);
            this._btnG7.IconSize = new System.Drawing.Size(0, 0);
            this._btnG7.InActive = false;
            this._btnG7.Name = "_btnG7";
            this._btnG7.Selected = false;
            this._btnG7.TextVerticalCentered = true;
            this._btnG7.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnG7.AlraLioFontSize = AlraLio.UI.EFontSize.Micro;
            this._btnG7.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnG7.AlraLioFontType = AlraLio.UI.EFontType.H6;
            this._btnG7.Click += new System.EventHandler(this.OnG7Clicked);
            // 
            // _btnMore
            // 
            resources.ApplyResources(this._btnMore, "_btnMore");
            this._btnMore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._btnMore.Icon = null;
            this._btnMore.IconLocation = new System.Drawing.Point(0, 0);
            this._btnMore.IconSize = new System.Drawing.Size(0, 0);
            this._btnMore.InActive = false;
            this._btnMore.Name = "_btnMore";
            this._btnMore.Selected = false;
            this._btnMore.TextVerticalCentered = true;
            this._btnMore.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnMore.AlraLioFontSize = AlraLio.UI.EFontSize.Micro;
            this._btnMore.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnMore.AlraLioFontType = AlraLio.UI.EFontType.H6;
            this._btnMore.Click += new System.EventHandler(this.OnMoreClicked);
            // 
            // _btnSolidInkDensity
            // 
            resources.ApplyResources(this._btnSolidInkDensity, "_btnSolidInkDensity");
            this._btnSolidInkDensity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._btnSolidInkDensity.Icon = null;
            this._btnSolidInkDensity.IconLocation = new System.Drawing.Point(0, 0);
            this._btnSolidInkDensity.IconSize = new System.Drawing.Size(0, 0);
            this._btnSolidInkDensity.InActive = false;
            this._btnSolidInkDensity.Name = "_btnSolidInkDensity";
            this._btnSolidInkDensity.Selected = false;
            this._btnSolidInkDensity.TextVerticalCentered = true;
            this._btnSolidInkDensity.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnSolidInkDensity.AlraLioFontSize = AlraLio.UI.EFontSize.Micro;
            this._btnSolidInkDensity.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnSolidInkDensity.AlraLioFontType = AlraLio.UI.EFontType.H6;
            this._btnSolidInkDensity.Click += new System.EventHandler(this.OnDensityClicked);
            // 
            // _btnBestMatch
            // 
            resources.ApplyResources(this._btnBestMatch, "_btnBestMatch");
            this._btnBestMatch.BackColor = System.Drawing.Color.Transparent;
            this._btnBestMatch.Icon = null;
            this._btnBestMatch.IconLocation = new System.Drawing.Point(0, 0);
            this._btnBestMatch.IconSize = new System.Drawing.Size(0, 0);
            this._btnBestMatch.InActive = false;
            this._btnBestMatch.Name = "_btnBestMatch";
            this._btnBestMatch.Selected = false;
            this._btnBestMatch.TextVerticalCentered = true;
            this._btnBestMatch.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnBestMatch.AlraLioFontSize = AlraLio.UI.EFontSize.Tiny;
            this._btnBestMatch.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnBestMatch.AlraLioFontType = AlraLio.UI.EFontType.H6;
            this._btnBestMatch.Click += new System.EventHandler(this.OnBestMatchClicked);
            // 
            // PnlGraphViewG7
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this.Controls.Add(this._btnBestMatch);
            this.Controls.Add(this._lblBestMatch);
            this.Controls.Add(this._lblG7Gray);
            this.Controls.Add(this._btnG7Gray);
            this.Controls.Add(this._lblG7);
            this.Controls.Add(this._btnG7);
            this.Controls.Add(this._lblMore);
            this.Controls.Add(this._btnMore);
            this.Controls.Add(this._lblDensity);
            this.Controls.Add(this._btnSolidInkDensity);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "PnlGraphViewG7";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Implementation of the interface property.
        /// </summary>
        bool IPnlGraphView.Enabled
        {
            set
            {
                // The explicit interface setter lets PnlGraphViews.SetButtonsEnabled write
                // ActivePanel.Enabled through IPnlGraphView. Disabling this panel through the
                // control's Enabled also disables its child buttons and labels.
                this.Enabled = value;
            }
        }
    }
}
