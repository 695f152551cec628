/*
 * Shows a 60 by 44 handheld connection indicator by stacking six same-size picture boxes at one
 * spot and making exactly one of them visible, chosen from the connected flag, the control's
 * Enabled state and the selected flag. The Connected and Selected setters store their flag and
 * then call UpdateVisibleImage, each through SynchronizedInvokeHelper.ExecuteOnCreateThread.
 * Enabled is read only when one of these setters runs. A click on whichever image is showing
 * raises HandheldConnectionClicked.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;

namespace ATSII.View.Controls
{
    public class PnlHandheldConnection : ScalablePanel
    {
        #region Events
        /// <summary>
        /// Raised with no arguments when any of the six picture boxes is clicked.
        /// </summary>
        public event System.Action HandheldConnectionClicked;
        #endregion
        #region Private Fields
        /// <summary>
        /// Kept here because Connected has no getter, and UpdateVisibleImage is fed from these two
        /// fields.
        /// </summary>
        private bool _connected        = false;
        private bool _selected         = false;
        private IContainer components = null;
        private ScalablePictureBox _pctrConnected;
        private ScalablePictureBox _pctrDisconnected;
        private ScalablePictureBox _pctrConnectedSelected;
        private ScalablePictureBox _pctrConnectedInactive;
        private ScalablePictureBox _pctrDisconnectedSelected;
        private ScalablePictureBox _pctrDisconnectedInactive;
        #endregion
        #region Constructors
        public PnlHandheldConnection()
        {
            InitializeComponent();
        }
        #endregion
        #region Public Properties
        public virtual bool Connected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _connected = value;
                    UpdateVisibleImage(_connected, Enabled, _selected);
                });
            }
        }

        public override bool Selected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    // Both the base class and the local copy are set, because UpdateVisibleImage
                    // reads only _selected.
                    base.Selected = value;
                    _selected = value;
                    UpdateVisibleImage(_connected, Enabled, _selected);
                });
            }
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Hides all six images, then shows one: when disabled, the inactive image wins whatever
        /// selected is; otherwise selected picks the selected image. Example: connected true,
        /// enabled true, selected false shows _pctrConnected.
        /// </summary>
        private void UpdateVisibleImage(bool connected, bool enabled, bool selected)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                // Suspending layout lets the six visibility changes settle in a single layout pass
                // at ResumeLayout(true).
                this.SuspendLayout();

                _pctrConnected.Visible = false;
                _pctrConnectedInactive.Visible = false;
                _pctrConnectedSelected.Visible = false;
                _pctrDisconnected.Visible = false;
                _pctrDisconnectedInactive.Visible = false;
                _pctrDisconnectedSelected.Visible = false;

                if (connected)
                {
                    if (enabled)
                    {
                        if (selected)
                        {
                            _pctrConnectedSelected.Visible = true;
                        }
                        else
                        {
                            _pctrConnected.Visible = true;
                        }
                    }
                    else
                    {
                        _pctrConnectedInactive.Visible = true;
                    }
                }
                else
                {
                    if (enabled)
                    {
                        if (selected)
                        {
                            _pctrDisconnectedSelected.Visible = true;
                        }
                        else
                        {
                            _pctrDisconnected.Visible = true;
                        }
                    }
                    else
                    {
                        _pctrDisconnectedInactive.Visible = true;
                    }
                }

                this.ResumeLayout(true);
            });
        }
        #endregion
        #region Private Event Handlers
        /// <summary>
        /// Hooked to the Click of every picture box, so the event fires whichever state image is
        /// visible.
        /// </summary>
        private void OnClicked(object sender, System.EventArgs e)
        {
            this.HandheldConnectionClicked?.Invoke();
        }
        #endregion
        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every picture box sits at (0, 0) with the panel's own 60 by 44 size, so they overlap
        /// fully. Before UpdateVisibleImage first runs, which image shows depends on the Controls
        /// order below, where the first one added is in front.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PnlHandheldConnection));
            this._pctrConnected = new ScalablePictureBox();
            this._pctrDisconnected = new ScalablePictureBox();
            this._pctrConnectedSelected = new ScalablePictureBox();
            this._pctrConnectedInactive = new ScalablePictureBox();
            this._pctrDisconnectedSelected = new ScalablePictureBox();
            this._pctrDisconnectedInactive = new ScalablePictureBox();
            ((ISupportInitialize)(this._pctrConnected)).BeginInit();
            ((ISupportInitialize)(this._pctrDisconnected)).BeginInit();
            ((ISupportInitialize)(this._pctrConnectedSelected)).BeginInit();
            ((ISupportInitialize)(this._pctrConnectedInactive)).BeginInit();
            ((ISupportInitialize)(this._pctrDisconnectedSelected)).BeginInit();
            ((ISupportInitialize)(this._pctrDisconnectedInactive)).BeginInit();
            this.SuspendLayout();
            //
            // _pctrConnected
            //
            this._pctrConnected.Anchor = AnchorStyles.None;
            this._pctrConnected.BackColor = Color.FromArgb(51, 51, 51);
            this._pctrConnected.Image = ((Image)(resources.GetObject("_pctrConnected.Image")));
            this._pctrConnected.Location = new Point(0, 0);
            this._pctrConnected.Name = "_pctrConnected";
            this._pctrConnected.Size = new Size(60, 44);
            this._pctrConnected.TabIndex = 0;
            this._pctrConnected.TabStop = false;
            this._pctrConnected.TransparentColor = Color.FromArgb(255, 0, 0);
            this._pctrConnected.Click += new System.EventHandler(this.OnClicked);
            //
            // _pctrDisconnected
            //
            this._pctrDisconnected.Anchor = AnchorStyles.None;
            this._pctrDisconnected.BackColor = Color.FromArgb(51, 51, 51);
            this._pctrDisconnected.Image = ((Image)(resources.GetObject("_pctrDisconnected.Image")));
            this._pctrDisconnected.Location = new Point(0, 0);
            this._pctrDisconnected.Name = "_pctrDisconnected";
            this._pctrDisconnected.Size = new Size(60, 44);
            this._pctrDisconnected.TabIndex = 1;
            this._pctrDisconnected.TabStop = false;
            this._pctrDisconnected.TransparentColor = Color.FromArgb(255, 0, 0);
            this._pctrDisconnected.Click += new System.EventHandler(this.OnClicked);
            //
            // _pctrConnectedSelected
            //
            this._pctrConnectedSelected.Anchor = AnchorStyles.None;
            this._pctrConnectedSelected.BackColor = Color.FromArgb(51, 51, 51);
            this._pctrConnectedSelected.Image = ((Image)(resources.GetObject("_pctrConnectedSelected.Image")));
            this._pctrConnectedSelected.Location = new Point(0, 0);
            this._pctrConnectedSelected.Name = "_pctrConnectedSelected";
            this._pctrConnectedSelected.Size = new Size(60, 44);
            this._pctrConnectedSelected.TabIndex = 2;
            this._pctrConnectedSelected.TabStop = false;
            this._pctrConnectedSelected.TransparentColor = Color.FromArgb(255, 0, 0);
            this._pctrConnectedSelected.Click += new System.EventHandler(this.OnClicked);
            //
            // _pctrConnectedInactive
            //
            this._pctrConnectedInactive.Anchor = AnchorStyles.None;
            this._pctrConnectedInactive.BackColor = Color.FromArgb(51, 51, 51);
            this._pctrConnectedInactive.Image = ((Image)(resources.GetObject("_pctrConnectedInactive.Image")));
            this._pctrConnectedInactive.Location = new Point(0, 0);
            this._pctrConnectedInactive.Name = "_pctrConnectedInactive";
            this._pctrConnectedInactive.Size = new Size(60, 44);
            this._pctrConnectedInactive.TabIndex = 3;
            this._pctrConnectedInactive.TabStop = false;
            this._pctrConnectedInactive.TransparentColor = Color.FromArgb(255, 0, 0);
            this._pctrConnectedInactive.Click += new System.EventHandler(this.OnClicked);
            //
            // _pctrDisconnectedSelected
            //
            this._pctrDisconnectedSelected.Anchor = AnchorStyles.None;
            this._pctrDisconnectedSelected.BackColor = Color.FromArgb(51, 51, 51);
            this._pctrDisconnectedSelected.Image = ((Image)(resources.GetObject("_pctrDisconnectedSelected.Image")));
            this._pctrDisconnectedSelected.Location = new Point(0, 0);
            this._pctrDisconnectedSelected.Name = "_pctrDisconnectedSelected";
            this._pctrDisconnectedSelected.Size = new Size(60, 44);
            this._pctrDisconnectedSelected.TabIndex = 4;
            this._pctrDisconnectedSelected.TabStop = false;
            this._pctrDisconnectedSelected.TransparentColor = Color.FromArgb(255, 0, 0);
            this._pctrDisconnectedSelected.Click += new System.EventHandler(this.OnClicked);
            //
            // _pctrDisconnectedInactive
            //
            this._pctrDisconnectedInactive.Anchor = AnchorStyles.None;
            this._pctrDisconnectedInactive.BackColor = Color.FromArgb(51, 51, 51);
            this._pctrDisconnectedInactive.Image = ((Image)(resources.GetObject("_pctrDisconnectedInactive.Image")));
            this._pctrDisconnectedInactive.Location = new Point(0, 0);
            this._pctrDisconnectedInactive.Name = "_pctrDisconnectedInactive";
            this._pctrDisconnectedInactive.Size = new Size(60, 44);
            this._pctrDisconnectedInactive.TabIndex = 5;
            this._pctrDisconnectedInactive.TabStop = false;
            this._pctrDisconnectedInactive.TransparentColor = Color.FromArgb(255, 0, 0);
            this._pctrDisconnectedInactive.Click += new System.EventHandler(this.OnClicked);
            //
            // PnlHandheldConnection
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(51, 51, 51);
            this.Controls.Add(this._pctrConnected);
            this.Controls.Add(this._pctrDisconnected);
            this.Controls.Add(this._pctrDisconnectedInactive);
            this.Controls.Add(this._pctrDisconnectedSelected);
            this.Controls.Add(this._pctrConnectedInactive);
            this.Controls.Add(this._pctrConnectedSelected);
            this.Name = "PnlHandheldConnection";
            this.Size = new Size(60, 44);
            ((ISupportInitialize)(this._pctrConnected)).EndInit();
            ((ISupportInitialize)(this._pctrDisconnected)).EndInit();
            ((ISupportInitialize)(this._pctrConnectedSelected)).EndInit();
            ((ISupportInitialize)(this._pctrConnectedInactive)).EndInit();
            ((ISupportInitialize)(this._pctrDisconnectedSelected)).EndInit();
            ((ISupportInitialize)(this._pctrDisconnectedInactive)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
