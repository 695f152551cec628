namespace ATSII.View.JobSetup.SheetInfo
{
    partial class PnlSheetAlignment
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlSheetAlignment));
            this._btnSheetCentered = new BtnSheetCentered();
            this._btnSheetNonCentered = new BtnSheetNonCentered();
            this.SuspendLayout();
            // 
            // _btnSheetCentered
            // 
            resources.ApplyResources(this._btnSheetCentered, "_btnSheetCentered");
            this._btnSheetCentered.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._btnSheetCentered.ForeColor = System.Drawing.Color.White;
            this._btnSheetCentered.Icon = null;
            this._btnSheetCentered.IconLocation = new System.Drawing.Point(0, 0);
            this._btnSheetCentered.IconSize = new System.Drawing.Size(0, 0);
            this._btnSheetCentered.InActive = false;
            this._btnSheetCentered.Name = "_btnSheetCentered";
            this._btnSheetCentered.Selected = false;
            this._btnSheetCentered.TextVerticalCentered = true;
            this._btnSheetCentered.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._btnSheetCentered.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_12;
            this._btnSheetCentered.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this._btnSheetCentered.AlraLioFontType = AlraLio.UI.EFontType.ARIAL;
            this._btnSheetCentered.Click += new System.EventHandler(this.OnCenteredClicked);
            // 
            // _btnSheetNonCentered
            // 
            resources.ApplyResources(this._btnSheetNonCentered, "_btnSheetNonCentered");
            this._btnSheetNonCentered.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._btnSheetNonCentered.ForeColor = System.Drawing.Color.White;
            this._btnSheetNonCentered.Icon = null;
            this._btnSheetNonCentered.IconLocation = new System.Drawing.Point(0, 0);
            this._btnSheetNonCentered.IconSize = new System.Drawing.Size(0, 0);
            this._btnSheetNonCentered.InActive = false;
            this._btnSheetNonCentered.Name = "_btnSheetNonCentered";
            this._btnSheetNonCentered.Selected = false;
            this._btnSheetNonCentered.TextVerticalCentered = true;
            this._btnSheetNonCentered.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._btnSheetNonCentered.AlraLioFontSize = AlraLio.UI.EFontSize.SIZE_12;
            this._btnSheetNonCentered.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this._btnSheetNonCentered.AlraLioFontType = AlraLio.UI.EFontType.ARIAL;
            this._btnSheetNonCentered.Click += new System.EventHandler(this.OnNotCenteredClicked);
            // 
            // PnlSheetAlignment
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.Controls.Add(this._btnSheetNonCentered);
            this.Controls.Add(this._btnSheetCentered);
            this.Name = "PnlSheetAlignment";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        #endregion

        private BtnSheetCentered _btnSheetCentered;
        private BtnSheetNonCentered _btnSheetNonCentered;
    }
}
