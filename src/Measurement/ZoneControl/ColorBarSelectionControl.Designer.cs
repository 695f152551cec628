using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ATSIICore;
using ColorBar;
using ColorBar.UI;
using AlraLio.ColorEnumerations;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;
using AlraLio.UI.TigerStudio;

namespace ATSII.Measurement.ZoneControl
{
    public partial class ColorBarSelectionControl : ScalablePanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ScalablePictureBox _scanCompleteCheck;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ColorBarSelectionControl));
            this._colorBarSegment = new ColorBarViewSelection();
            this._scanCompleteCheck = new ScalablePictureBox();
            this._verticalAlignmentBtn = new Checkbox();
            this._startingZoneNumericBtn = new NumericEditBox();
            ((System.ComponentModel.ISupportInitialize)(this._scanCompleteCheck)).BeginInit();
            this.SuspendLayout();

            //
            // _colorBarSegment
            // 
            this._colorBarSegment.BackColor = System.Drawing.Color.White;
            this._colorBarSegment.BackGroundImageSelected = null;
            this._colorBarSegment.BackGroundImageUnSelected = null;
            this._colorBarSegment.ForeColor = System.Drawing.Color.Black;
            this._colorBarSegment.Location = new System.Drawing.Point(13, 17);
            this._colorBarSegment.Name = "_colorBarSegment";
            this._colorBarSegment.NumberOfPatches = 9;
            this._colorBarSegment.Selected = false;
            this._colorBarSegment.Size = new System.Drawing.Size(556, 36);
            this._colorBarSegment.TabIndex = 0;
            //
            // _verticalAlignmentBtn
            //
            this._verticalAlignmentBtn.Anchor = AnchorStyles.None;
            this._verticalAlignmentBtn.BackColor = Color.FromArgb(196, 204, 210);
            this._verticalAlignmentBtn.BackGroundImageSelected = null;
            this._verticalAlignmentBtn.BackGroundImageUnSelected = null;
            this._verticalAlignmentBtn.IsChecked = false;
            this._verticalAlignmentBtn.IsEnabled = true;
            this._verticalAlignmentBtn.Location = new System.Drawing.Point(572, 13);
            this._verticalAlignmentBtn.Name = "_verticalAlignmentBtn";
            this._verticalAlignmentBtn.Selected = false;
            this._verticalAlignmentBtn.Size = new System.Drawing.Size(44, 44);
            this._verticalAlignmentBtn.TabIndex = 14;
            //
            // _scanCompleteCheck
            // 
            this._scanCompleteCheck.Anchor = AnchorStyles.None;
            this._scanCompleteCheck.Enabled = false;
            this._scanCompleteCheck.Image = ((System.Drawing.Image)(resourceManager.GetObject("_scanCompleteCheck.Image")));
            this._scanCompleteCheck.Location = new System.Drawing.Point(706, 10);
            this._scanCompleteCheck.Name = "_scanCompleteCheck";
            this._scanCompleteCheck.Size = new System.Drawing.Size(50, 50);
            this._scanCompleteCheck.TabIndex = 3;
            this._scanCompleteCheck.TabStop = false;
            this._scanCompleteCheck.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._scanCompleteCheck.Visible = false;
            //
            // _startingZoneNumericBtn
            //
            this._startingZoneNumericBtn.Anchor = AnchorStyles.None;
            this._startingZoneNumericBtn.BackColor = Color.FromArgb(196, 204, 210);
            this._startingZoneNumericBtn.BorderColor = Color.FromArgb(170, 170, 170);
            this._startingZoneNumericBtn.BorderWidth = 1;
            this._startingZoneNumericBtn.DisplayValueAsInteger = false;
            this._startingZoneNumericBtn.Location = new System.Drawing.Point(630, 17);
            this._startingZoneNumericBtn.MaxValue = 20000;
            this._startingZoneNumericBtn.MinValue = -999.99F;
            this._startingZoneNumericBtn.Name = "_startingZoneNumericBtn";
            this._startingZoneNumericBtn.NumericTextValue = "0.00";
            this._startingZoneNumericBtn.RoundCorners = 10;
            this._startingZoneNumericBtn.Size = new System.Drawing.Size(65, 36);
            this._startingZoneNumericBtn.Suffix = "";
            this._startingZoneNumericBtn.TabIndex = 119;
            //
            // ColorBarSelectionControl
            // 
            this.BackColor = Color.FromArgb(196, 204, 210);
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(_startingZoneNumericBtn);
            this.Controls.Add(this._verticalAlignmentBtn);
            this.Controls.Add(this._scanCompleteCheck);
            this.Controls.Add(this._colorBarSegment);
            this.Name = "ColorBarSelectionControl";
            this.Size = new System.Drawing.Size(765, 68);
            ((System.ComponentModel.ISupportInitialize)(this._scanCompleteCheck)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private ColorBarViewSelection _colorBarSegment;
        private Checkbox _verticalAlignmentBtn;
        private NumericEditBox _startingZoneNumericBtn;
    }
}
