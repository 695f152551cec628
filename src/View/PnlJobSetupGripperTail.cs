/*
 * Shows whether a colorbar sits at the gripper or the tail edge of the sheet. It uses two picture
 * boxes stacked at the same origin, and SetColorBarLocation shows only the one that matches.
 */
using System.ComponentModel;

using ATSIICore.Jobs;

using AlraLio.UI.Scalable.Control;

namespace ATSII.View
{
    /// <summary>
    /// Summary description for PnlJobSetupGripperTail.
    /// </summary>
    public class PnlJobSetupGripperTail : ScalablePanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private AlraLio.UI.Scalable.Control.ScalablePictureBox _pctrbxGripper;
        private AlraLio.UI.Scalable.Control.ScalablePictureBox _pctrbxTail;

        public PnlJobSetupGripperTail()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Both pictures are placed at the origin so that they take the same spot and the
            // visible one always appears in the same place.
            _pctrbxGripper.Location = new System.Drawing.Point(0, 0);
            _pctrbxTail.Location = new System.Drawing.Point(0, 0);
        }

        /// <summary>
        /// set the correct location for the colorbar image
        /// </summary>
        /// <param name="eColorBarLocation">location</param>
        public void SetColorBarLocation(EColorbarLocation eColorBarLocation)
        {
            // Any location other than Gripper or Tail hides both pictures.
            _pctrbxGripper.Visible = (eColorBarLocation == EColorbarLocation.Gripper);
            _pctrbxTail.Visible = (eColorBarLocation == EColorbarLocation.Tail);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlJobSetupGripperTail));
            this._pctrbxGripper = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this._pctrbxTail = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._pctrbxGripper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrbxTail)).BeginInit();
            this.SuspendLayout();
            // 
            // _pctrbxGripper
            // 
            resources.ApplyResources(this._pctrbxGripper, "_pctrbxGripper");
            this._pctrbxGripper.BackColor = System.Drawing.Color.Transparent;
            this._pctrbxGripper.Name = "_pctrbxGripper";
            this._pctrbxGripper.TabStop = false;
            this._pctrbxGripper.TransparentColor = System.Drawing.Color.Purple;
            // 
            // _pctrbxTail
            // 
            resources.ApplyResources(this._pctrbxTail, "_pctrbxTail");
            this._pctrbxTail.Name = "_pctrbxTail";
            this._pctrbxTail.TabStop = false;
            this._pctrbxTail.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // PnlJobSetupGripperTail
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._pctrbxTail);
            this.Controls.Add(this._pctrbxGripper);
            this.Name = "PnlJobSetupGripperTail";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this._pctrbxGripper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrbxTail)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
