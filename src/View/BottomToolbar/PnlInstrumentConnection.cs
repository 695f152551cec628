/*
 * Shows an instrument's connection state as one of six overlapping images and reports clicks on
 * it. Setting Connected or Selected stores the new value and calls UpdateVisibleImage. That method
 * combines the stored flags with the control's Enabled state and makes exactly one image visible.
 * Every image and the panel itself send Click to OnClick, which raises
 * InstrumentConnectionClicked. The constructor does not pick an image, so no image is chosen until
 * one of the two setters runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;

namespace ATSII.View.BottomToolbar
{
    public class PnlInstrumentConnection : ScalablePanel
    {
        #region Private Fields

        /// <summary>
        /// These hold the last values given to Connected and Selected, so a change to one flag
        /// redraws with the other flag's stored state.
        /// </summary>
        private bool _connected;
        private bool _selected;
        private IContainer components;

        /// <summary>
        /// Connected instrument image
        /// </summary>
        private ScalablePictureBox _pctrConnected;

        /// <summary>
        /// Connected inactive instrument image
        /// </summary>
        private ScalablePictureBox _pctrConnectInactive;

        /// <summary>
        /// Connected selected instrument image
        /// </summary>
        private ScalablePictureBox _pctrConnectedSelected;

        /// <summary>
        /// Disconnected instrument image
        /// </summary>
        private ScalablePictureBox _pctrDisconnected;

        /// <summary>
        /// Disconnected inactive instrument image
        /// </summary>
        private ScalablePictureBox _pctrDisconnectedInactive;

        /// <summary>
        /// Disconnected selected instrument image
        /// </summary>
        private ScalablePictureBox _pctrDisconnectedSelected;

        #endregion Private Fields

        #region Events

        /// <summary>
        /// Connect Clicked
        /// </summary>
        public event Action InstrumentConnectionClicked;

        #endregion

        #region Scalable Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PnlInstrumentConnection"/> class.
        /// </summary>
        /// <remarks>
        /// 	<para>NOTE: This Constructor is intended for use by the Scalable Window Builder
        /// 	Tool ONLY.</para>
        /// </remarks>
        public PnlInstrumentConnection()
        {
            InitializeComponent();
        }

        #endregion Scalable Constructor

        #region Properties

        /// <summary>
        /// Set to True if the instrument is connected to the software
        /// </summary>
        public virtual bool Connected
        {
            set
            {
                // The field write and the redraw are passed to ExecuteOnCreateThread as one
                // delegate, which keeps the stored flag and the image choice together.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _connected = value;
                    UpdateVisibleImage(_connected, Enabled, _selected);
                });
            }
        }

        /// <summary>
        /// Set to True to specify that the control has been selected by the user
        /// </summary>
        public override bool Selected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    // The base panel gets the value too, while _selected keeps the copy this class
                    // reads when it chooses an image.
                    base.Selected = value;
                    _selected = value;
                    UpdateVisibleImage(_connected, Enabled, _selected);
                });
            }
        }

        #endregion Properties


        #region Overrides

        /// <summary>
        /// Refresh
        /// </summary>
        public override void Refresh()
        {
            // Each picture box is refreshed explicitly, and layout stays suspended so the six
            // refreshes end with one ResumeLayout.
            base.Refresh();
            SuspendLayout();
            _pctrConnected.Refresh();
            _pctrConnectInactive.Refresh();
            _pctrConnectedSelected.Refresh();

            _pctrDisconnected.Refresh();
            _pctrDisconnectedInactive.Refresh();
            _pctrDisconnectedSelected.Refresh();
            ResumeLayout();
        }


        #endregion Overrides

        #region Privates

        /// <summary>
        /// All six images are hidden first, then one is shown. Connected picks the set of images,
        /// Enabled false picks the inactive image whatever selected is, and otherwise selected
        /// picks the selected image. Example: connected true, enabled false and selected true shows
        /// _pctrConnectInactive.
        /// </summary>
        private void UpdateVisibleImage(bool connected, bool enabled, bool selected)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                SuspendLayout();

                _pctrConnected.Visible = false;
                _pctrConnectInactive.Visible = false;
                _pctrConnectedSelected.Visible = false;

                _pctrDisconnected.Visible = false;
                _pctrDisconnectedInactive.Visible = false;
                _pctrDisconnectedSelected.Visible = false;

                if (connected)
                {
                    if (enabled)
                    {
                        if (selected)
                            _pctrConnectedSelected.Visible = true;
                        else
                            _pctrConnected.Visible = true;
                    }
                    else
                        _pctrConnectInactive.Visible = true;
                }
                else
                {
                    if (enabled)
                    {
                        if (selected)
                            _pctrDisconnectedSelected.Visible = true;
                        else
                            _pctrDisconnected.Visible = true;
                    }
                    else
                        _pctrDisconnectedInactive.Visible = true;
                }
                // Passing true applies any layout that was deferred while the visibility flags
                // changed.
                ResumeLayout(true);
            });
        }

        private void OnClick(object sender, EventArgs e)
        {
            // With no subscribers the null-conditional call does nothing.
            InstrumentConnectionClicked?.Invoke();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is released only when disposing is true and it exists, and
            // the base panel then runs its own disposal.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Code
        /// <summary>
        /// All six picture boxes sit at (0, 0) with the panel's 60 by 44 size, so they overlap
        /// exactly and visibility alone decides which one is seen. Each one's Click goes to
        /// OnClick.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlInstrumentConnection));
            _pctrConnected = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            _pctrConnectInactive = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            _pctrConnectedSelected = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            _pctrDisconnected = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            _pctrDisconnectedInactive = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            _pctrDisconnectedSelected = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._pctrConnected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrConnectInactive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrConnectedSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrDisconnected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrDisconnectedInactive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrDisconnectedSelected)).BeginInit();
            this.SuspendLayout();
            // 
            // _pctrConnected
            // 
            this._pctrConnected.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._pctrConnected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._pctrConnected.Image = ((System.Drawing.Image)(resources.GetObject("_pctrConnected.Image")));
            this._pctrConnected.Location = new System.Drawing.Point(0, 0);
            this._pctrConnected.Name = "_pctrConnected";
            this._pctrConnected.Size = new System.Drawing.Size(60, 44);
            this._pctrConnected.TabIndex = 1;
            this._pctrConnected.TabStop = false;
            this._pctrConnected.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._pctrConnected.Click += new System.EventHandler(this.OnClick);
            // 
            // _pctrConnectInactive
            // 
            this._pctrConnectInactive.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._pctrConnectInactive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._pctrConnectInactive.Image = ((System.Drawing.Image)(resources.GetObject("_pctrConnectInactive.Image")));
            this._pctrConnectInactive.Location = new System.Drawing.Point(0, 0);
            this._pctrConnectInactive.Name = "_pctrConnectInactive";
            this._pctrConnectInactive.Size = new System.Drawing.Size(60, 44);
            this._pctrConnectInactive.TabIndex = 2;
            this._pctrConnectInactive.TabStop = false;
            this._pctrConnectInactive.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._pctrConnectInactive.Click += new System.EventHandler(this.OnClick);
            // 
            // _pctrConnectedSelected
            // 
            this._pctrConnectedSelected.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._pctrConnectedSelected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._pctrConnectedSelected.Image = ((System.Drawing.Image)(resources.GetObject("_pctrConnectedSelected.Image")));
            this._pctrConnectedSelected.Location = new System.Drawing.Point(0, 0);
            this._pctrConnectedSelected.Name = "_pctrConnectedSelected";
            this._pctrConnectedSelected.Size = new System.Drawing.Size(60, 44);
            this._pctrConnectedSelected.TabIndex = 3;
            this._pctrConnectedSelected.TabStop = false;
            this._pctrConnectedSelected.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._pctrConnectedSelected.Click += new System.EventHandler(this.OnClick);
            // 
            // _pctrDisconnected
            // 
            this._pctrDisconnected.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._pctrDisconnected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._pctrDisconnected.Image = ((System.Drawing.Image)(resources.GetObject("_pctrDisconnected.Image")));
            this._pctrDisconnected.Location = new System.Drawing.Point(0, 0);
            this._pctrDisconnected.Name = "_pctrDisconnected";
            this._pctrDisconnected.Size = new System.Drawing.Size(60, 44);
            this._pctrDisconnected.TabIndex = 4;
            this._pctrDisconnected.TabStop = false;
            this._pctrDisconnected.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._pctrDisconnected.Click += new System.EventHandler(this.OnClick);
            // 
            // _pctrDisconnectedInactive
            // 
            this._pctrDisconnectedInactive.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._pctrDisconnectedInactive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._pctrDisconnectedInactive.Image = ((System.Drawing.Image)(resources.GetObject("_pctrDisconnectedInactive.Image")));
            this._pctrDisconnectedInactive.Location = new System.Drawing.Point(0, 0);
            this._pctrDisconnectedInactive.Name = "_pctrDisconnectedInactive";
            this._pctrDisconnectedInactive.Size = new System.Drawing.Size(60, 44);
            this._pctrDisconnectedInactive.TabIndex = 5;
            this._pctrDisconnectedInactive.TabStop = false;
            this._pctrDisconnectedInactive.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._pctrDisconnectedInactive.Click += new System.EventHandler(this.OnClick);
            // 
            // _pctrDisconnectedSelected
            // 
            this._pctrDisconnectedSelected.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._pctrDisconnectedSelected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._pctrDisconnectedSelected.Image = ((System.Drawing.Image)(resources.GetObject("_pctrDisconnectedSelected.Image")));
            this._pctrDisconnectedSelected.Location = new System.Drawing.Point(0, 0);
            this._pctrDisconnectedSelected.Name = "_pctrDisconnectedSelected";
            this._pctrDisconnectedSelected.Size = new System.Drawing.Size(60, 44);
            this._pctrDisconnectedSelected.TabIndex = 6;
            this._pctrDisconnectedSelected.TabStop = false;
            this._pctrDisconnectedSelected.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._pctrDisconnectedSelected.Click += new System.EventHandler(this.OnClick);
            // 
            // PnlInstrumentConnection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Controls.Add(this._pctrConnected);
            this.Controls.Add(this._pctrDisconnectedSelected);
            this.Controls.Add(this._pctrDisconnectedInactive);
            this.Controls.Add(this._pctrDisconnected);
            this.Controls.Add(this._pctrConnectedSelected);
            this.Controls.Add(this._pctrConnectInactive);
            this.Name = "PnlInstrumentConnection";
            this.Size = new System.Drawing.Size(60, 44);
            this.Click += new System.EventHandler(this.OnClick);
            ((System.ComponentModel.ISupportInitialize)(this._pctrConnected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrConnectInactive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrConnectedSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrDisconnected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrDisconnectedInactive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrDisconnectedSelected)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Designer Code

        #endregion
    }
}
