using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ATSII.UI;
using ATSIICore.Targets;
using AlraLio.Localization;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;

namespace ATSII.View.TopToolbar
{
    /// <summary>
    /// Hosts the default button strip and the calibration-method strip at the same position. It
    /// forwards every query and command to whichever strip is active, and raises ButtonClicked for
    /// clicks from either strip.
    /// </summary>
    public class PnlGraphViews : ScalablePanel, ATSII.UI.IPnlGraphViews
    {
        #region Fields

        /// <summary>
        /// Decides which strip ActivePanel returns. It is set together with the strips' visibility
        /// in SetView, and the two must stay in agreement.
        /// </summary>
        private bool _defaultPanelActive;

        #endregion

        #region Scalable Level one Events
        public event Action<EGraphView> ButtonClicked;

        #endregion

        #region Scalable Level one Constructor

        /// <summary>
        /// Order matters here. The G7 panel is sized and placed before SetView, and both click
        /// handlers are attached before the first selection.
        /// </summary>
        public PnlGraphViews()
        {
            // This call is required for the Windows Forms designer.
            InitializeComponent();

            // Calculate location and Size Correctly. If panels in DataScreenShortcutContextMenu are moved, this code will also work correctly.
            // This load the G7 Panel to the location of the default panel.
            _pnlGraphViewG7.Size = _pnlGraphViewDefault.Size;
            // Size and location are copied from the default panel at run time, so the two strips
            // overlap exactly even if the designer positions differ.
            _pnlGraphViewG7.Location = _pnlGraphViewDefault.Location;


            // Here we set the first Panel to be active - The default Panel.
            _defaultPanelActive = true;
            // Here we set the event handler which is to inform when button is clicked and to raise the event.
            this._pnlGraphViewG7.GraphViewClicked += OnButtonClicked;
            // Both panels are subscribed, but only the visible one can be clicked, so
            // ButtonClicked always reports a view from the active strip.
            this._pnlGraphViewDefault.GraphViewClicked += OnButtonClicked;

            // Set the view and color mode - with standard type as default.
            this.SetView(EStandardType.Default);
            // Repeats the Density selection that SetView already made.
            this.ActivePanel.SetSelectedGraphView(EGraphView.Density);

        }

        #endregion

        #region Scalable Level One Interface Contract Methods

        /// <summary>
        ///  Set Graph selected / highlighted while others are deselected. Others means each of the others.
        ///  Implemented Only by scalable controls on Level Two.
        /// </summary>
        /// <param name="viewId">View to set.</param>
        public void SetGraphSetViewSelected(EGraphView viewId)
        {
            // Density is the only view both strips are known to support, so each switch resets to
            // it. This drops any earlier selection and any per-button enabled state is left as it
            // was on the hidden strip.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                ActivePanel.UnSelectCurrentScalableControl();
                ActivePanel.SetSelectedGraphView(viewId);
            });
        }

        /// <summary>
        /// Initializes only Graph panel - Visual settings and proper panel according standard.
        /// We have here two different panels, default - DIN, ANSI, JIS, ISO standards - ATSII.View.TopToolbar.PnlGraphViewDefault
        /// and ATSII.View.TopToolbar.PnlGraphViewG7 - G7 standard. The default panel [ATSII.View.TopToolbar.PnlGraphViewDefault] and the 
        /// standard panel [ATSII.View.TopToolbar.PnlGraphViewG7] has exactly the same position and size. 
        /// This section is written to reduce the load time of Graph Panels while loading standard panel 
        /// and show default standard panel without problem.
        /// </summary>
        public void SetView(EStandardType view)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                // Any standard type other than G7 falls through to the default strip.
                if (view == EStandardType.G7)
                {
                    //Load G7 Panel and unload Default
                    _pnlGraphViewG7.Visible = true;
                    _pnlGraphViewDefault.Visible = false;
                    _defaultPanelActive = false;
                }
                else
                {
                    //Load Default Panel and unload G7
                    _pnlGraphViewG7.Visible = false;
                    _pnlGraphViewDefault.Visible = true;
                    _defaultPanelActive = true;
                }

                // Because SetView already runs on the UI thread, this nested ExecuteOnCreateThread
                // call runs inside it as well.
                SetGraphSetViewSelected(EGraphView.Density);

            });
        }
        #endregion

        #region Scalable Level one Interface implementation.

        /// <summary>
        /// Returns the Button Height of the selected View.
        /// </summary>
        /// <param name="eGraphSetType">View for which the Height property is needed.</param>
        /// <returns>Button Height as per view.</returns>
        public int ButtonHeight(EGraphView eGraphSetType)
        {
            //Call the panel which is active and forward the call.
            return ActivePanel.GetButtonHeight(eGraphSetType);
        }

        /// <summary>
        /// Returns the Button Width of the selected View.
        /// </summary>
        /// <param name="eGraphSetType">View for which the Width property is needed.</param>
        /// <returns>Button Width as per view.</returns>
        public int ButtonWidth(EGraphView eGraphSetType)
        {
            //Call the panel which is active and forward the call.
            return ActivePanel.GetButtonWidth(eGraphSetType);
        }

        /// <summary>
        /// Sets Button Enabled property true/false
        /// </summary>
        /// <param name="viewId">View for which the property has to be set</param>
        /// <param name="enabled">True/False based on the view requested</param>
        public void ButtonEnabled(EGraphView viewId, bool enabled)
        {
            // Only the active strip is changed. Buttons on the hidden strip keep their own Enabled
            // values, so after SetView switches strips, these settings must be applied again.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                //Call the panel which is active and forward the call.
                ActivePanel.SetViewEnabled(viewId, enabled);
            });
        }

        public void SetButtonsEnabled(bool enabled)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                //Call the panel which is active and forward the call.
                ActivePanel.Enabled = enabled;
            });
        }

        /// <summary>
        /// Returns the Button Location of the selected View.
        /// </summary>
        /// <param name="eGraphSetType">View for which the Location property is needed.</param>
        /// <returns>Button Location as per view requested.</returns>
        public Point ButtonLocation(EGraphView eGraphSetType)
        {
            //Call the panel which is active and forward the call.
            return ActivePanel.GetButtonLocation(eGraphSetType);
        }

        #endregion

        #region Non-Scalable Methods

        /// <summary>
        /// Provide a common access point - Casting is done in one place. 
        /// The active Panel is either a Default or G7 Panel.
        /// </summary>
        private IPnlGraphView ActivePanel
        {
            // Returned through the interface, so callers never need to know which concrete strip
            // is showing.
            get
            {
                // Return the Panel which is currently active.
                if (_defaultPanelActive)
                {
                    return _pnlGraphViewDefault;
                }
                else
                    return _pnlGraphViewG7;
            }
        }

        /// <summary>
        ///  Forwards a clicked graph view button to the subscribers.
        /// </summary>
        /// <param name="obj">Enumerated button type</param>
        private void OnButtonClicked(EGraphView obj)
        {
            // Copying the delegate into a local before the null check would avoid a race if
            // handlers could be removed from another thread. As it stands, the check and the call
            // read the field separately.
            if (ButtonClicked != null)
                ButtonClicked(obj);
        }

        /// <summary>
        /// Handle the visibility of the CTV - Needed for JAWS Zoom Enabled.
        /// </summary>
        /// <param name="visible"></param>
        public void SetCTV_Visible(bool visible)
        {
            // Only the active strip is changed. Switching standards afterwards shows the other
            // strip with Best Match still visible.
            ActivePanel.IsCTV_Visible(visible);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private PnlGraphViewDefault _pnlGraphViewDefault;
        private PnlGraphViewG7 _pnlGraphViewG7;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlGraphViews));
            this._pnlGraphViewDefault = new ATSII.View.TopToolbar.PnlGraphViewDefault();
            this._pnlGraphViewG7 = new ATSII.View.TopToolbar.PnlGraphViewG7();
            this.SuspendLayout();
            // 
            // _pnlGraphViewDefault
            // 
            resources.ApplyResources(this._pnlGraphViewDefault, "_pnlGraphViewDefault");
            this._pnlGraphViewDefault.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._pnlGraphViewDefault.BackGroundImageSelected = null;
            this._pnlGraphViewDefault.BackGroundImageUnSelected = null;
            this._pnlGraphViewDefault.ForeColor = System.Drawing.Color.White;
            this._pnlGraphViewDefault.Name = "_pnlGraphViewDefault";
            this._pnlGraphViewDefault.Selected = false;
            // 
            // _pnlGraphViewG7
            // 
            resources.ApplyResources(this._pnlGraphViewG7, "_pnlGraphViewG7");
            this._pnlGraphViewG7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._pnlGraphViewG7.BackGroundImageSelected = null;
            this._pnlGraphViewG7.BackGroundImageUnSelected = null;
            this._pnlGraphViewG7.ForeColor = System.Drawing.Color.White;
            this._pnlGraphViewG7.Name = "_pnlGraphViewG7";
            this._pnlGraphViewG7.Selected = false;
            // 
            // PnlGraphViews
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this.Controls.Add(this._pnlGraphViewDefault);
            this.Controls.Add(this._pnlGraphViewG7);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "PnlGraphViews";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }
        #endregion
    }
}
