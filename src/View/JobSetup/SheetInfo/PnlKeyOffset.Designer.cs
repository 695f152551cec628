namespace ATSII.View.JobSetup.SheetInfo
{
    partial class PnlKeyOffset
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._btnKeyZero = new BtnKeyOffset();
            this._btnKeyQuarter = new BtnKeyOffset();
            this._btnKeyHalf = new BtnKeyOffset();
            this._btnKeyThreeQuarter = new BtnKeyOffset();
            this.SuspendLayout();
            // 
            // _btnKeyZero
            // 
            this._btnKeyZero.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btnKeyZero.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._btnKeyZero.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._btnKeyZero.ForeColor = System.Drawing.Color.White;
            this._btnKeyZero.Icon = null;
            this._btnKeyZero.IconLocation = new System.Drawing.Point(0, 0);
            this._btnKeyZero.IconSize = new System.Drawing.Size(0, 0);
            this._btnKeyZero.InActive = false;
            this._btnKeyZero.Location = new System.Drawing.Point(0, 0);
            this._btnKeyZero.Name = "_btnKeyZero";
            this._btnKeyZero.Selected = false;
            this._btnKeyZero.Size = new System.Drawing.Size(60, 44);
            this._btnKeyZero.TabIndex = 0;
            this._btnKeyZero.Text = "0";
            this._btnKeyZero.TextVerticalCentered = true;
            this._btnKeyZero.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._btnKeyZero.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_12;
            this._btnKeyZero.AlraLioFontSizeString = "SIZE_12";
            this._btnKeyZero.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this._btnKeyZero.AlraLioFontType = AlraLio.UI.EFontType.ARIAL;
            this._btnKeyZero.Click += new System.EventHandler(this.OnZeroClicked);
            // 
            // _btnKeyQuarter
            // 
            this._btnKeyQuarter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btnKeyQuarter.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._btnKeyQuarter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._btnKeyQuarter.ForeColor = System.Drawing.Color.White;
            this._btnKeyQuarter.Icon = null;
            this._btnKeyQuarter.IconLocation = new System.Drawing.Point(0, 0);
            this._btnKeyQuarter.IconSize = new System.Drawing.Size(0, 0);
            this._btnKeyQuarter.InActive = false;
            this._btnKeyQuarter.Location = new System.Drawing.Point(70, 0);
            this._btnKeyQuarter.Name = "_btnKeyQuarter";
            this._btnKeyQuarter.Selected = false;
            this._btnKeyQuarter.Size = new System.Drawing.Size(60, 44);
            this._btnKeyQuarter.TabIndex = 1;
            this._btnKeyQuarter.Text = "1/4";
            this._btnKeyQuarter.TextVerticalCentered = true;
            this._btnKeyQuarter.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._btnKeyQuarter.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_12;
            this._btnKeyQuarter.AlraLioFontSizeString = "SIZE_12";
            this._btnKeyQuarter.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this._btnKeyQuarter.AlraLioFontType = AlraLio.UI.EFontType.ARIAL;
            this._btnKeyQuarter.Click += new System.EventHandler(this.OnQuarterClicked);
            // 
            // _btnKeyHalf
            // 
            this._btnKeyHalf.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btnKeyHalf.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._btnKeyHalf.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._btnKeyHalf.ForeColor = System.Drawing.Color.White;
            this._btnKeyHalf.Icon = null;
            this._btnKeyHalf.IconLocation = new System.Drawing.Point(0, 0);
            this._btnKeyHalf.IconSize = new System.Drawing.Size(0, 0);
            this._btnKeyHalf.InActive = false;
            this._btnKeyHalf.Location = new System.Drawing.Point(140, 0);
            this._btnKeyHalf.Name = "_btnKeyHalf";
            this._btnKeyHalf.Selected = false;
            this._btnKeyHalf.Size = new System.Drawing.Size(60, 44);
            this._btnKeyHalf.TabIndex = 2;
            this._btnKeyHalf.Text = "1/2";
            this._btnKeyHalf.TextVerticalCentered = true;
            this._btnKeyHalf.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._btnKeyHalf.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_12;
            this._btnKeyHalf.AlraLioFontSizeString = "SIZE_12";
            this._btnKeyHalf.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this._btnKeyHalf.AlraLioFontType = AlraLio.UI.EFontType.ARIAL;
            this._btnKeyHalf.Click += new System.EventHandler(this.OnHalfClicked);
            // 
            // _btnKeyThreeQuarter
            // 
            this._btnKeyThreeQuarter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btnKeyThreeQuarter.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._btnKeyThreeQuarter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._btnKeyThreeQuarter.ForeColor = System.Drawing.Color.White;
            this._btnKeyThreeQuarter.Icon = null;
            this._btnKeyThreeQuarter.IconLocation = new System.Drawing.Point(0, 0);
            this._btnKeyThreeQuarter.IconSize = new System.Drawing.Size(0, 0);
            this._btnKeyThreeQuarter.InActive = false;
            this._btnKeyThreeQuarter.Location = new System.Drawing.Point(210, 0);
            this._btnKeyThreeQuarter.Name = "_btnKeyThreeQuarter";
            this._btnKeyThreeQuarter.Selected = false;
            this._btnKeyThreeQuarter.Size = new System.Drawing.Size(60, 44);
            this._btnKeyThreeQuarter.TabIndex = 3;
            this._btnKeyThreeQuarter.Text = "3/4";
            this._btnKeyThreeQuarter.TextVerticalCentered = true;
            this._btnKeyThreeQuarter.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._btnKeyThreeQuarter.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_12;
            this._btnKeyThreeQuarter.AlraLioFontSizeString = "SIZE_12";
            this._btnKeyThreeQuarter.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this._btnKeyThreeQuarter.AlraLioFontType = AlraLio.UI.EFontType.ARIAL;
            this._btnKeyThreeQuarter.Click += new System.EventHandler(this.OnThreeQuarterClicked);
            // 
            // PnlKeyOffset
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.Controls.Add(this._btnKeyThreeQuarter);
            this.Controls.Add(this._btnKeyHalf);
            this.Controls.Add(this._btnKeyQuarter);
            this.Controls.Add(this._btnKeyZero);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "PnlKeyOffset";
            this.Size = new System.Drawing.Size(270, 44);
            this.ResumeLayout(false);
        }

        #endregion

        private BtnKeyOffset _btnKeyZero;
        private BtnKeyOffset _btnKeyQuarter;
        private BtnKeyOffset _btnKeyHalf;
        private BtnKeyOffset _btnKeyThreeQuarter;
    }
}
