using ATSII.UI;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.Buttons;
using AlraLio.UI.TigerStudio.ListBox;
using AlraLio.UI.VirtualKeyboard;
using AlraLio.UI.Scalable.Control;

namespace ATSII.View.JobSetup
{
    partial class FrmProjectChooser
    {
        #region member variables
        private System.ComponentModel.IContainer components;
        #endregion

        #region Private methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FrmProjectChooser));
            this._lstbxProjects = new ScalableListBox();
            this.m_lblInstructions = new ScalableLabel();
            this._btnNew = new BtnAction();
            this.m_projectTemplate = new ScalableLabel();
            this.SuspendLayout();
            // 
            // _lstbxProjects
            // 
            resources.ApplyResources(this._lstbxProjects, "_lstbxProjects");
            this._lstbxProjects.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lstbxProjects.BackGroundImageSelected = null;
            this._lstbxProjects.BackGroundImageUnSelected = null;
            this._lstbxProjects.Name = "_lstbxProjects";
            this._lstbxProjects.Selected = false;
            this._lstbxProjects.ListBoxItemClicked += OnProjectSelected;
            // 
            // m_lblInstructions
            // 
            resources.ApplyResources(this.m_lblInstructions, "m_lblInstructions");
            this.m_lblInstructions.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblInstructions.BorderColor = global::System.Drawing.Color.Red;
            this.m_lblInstructions.CausesValidation = false;
            this.m_lblInstructions.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblInstructions.Name = "m_lblInstructions";
            this.m_lblInstructions.PaintBorder = false;
            this.m_lblInstructions.AlraLioFontSize = AlraLio.UI.EFontSize.e14;
            this.m_lblInstructions.AlraLioFontType = AlraLio.UI.EFontType.TypeLight;
            // 
            // _btnNew
            // 
            resources.ApplyResources(this._btnNew, "_btnNew");
            this._btnNew.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._btnNew.ForeColor = global::System.Drawing.Color.White;
            this._btnNew.Icon = null;
            this._btnNew.IconLocation = new global::System.Drawing.Point(0, 0);
            this._btnNew.IconSize = new global::System.Drawing.Size(0, 0);
            this._btnNew.InActive = false;
            this._btnNew.Name = "_btnNew";
            this._btnNew.Selected = false;
            this._btnNew.TextVerticalCentered = true;
            this._btnNew.TransparentColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnNew.AlraLioFontSize = AlraLio.UI.EFontSize.e17;
            this._btnNew.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnNew.AlraLioFontType = AlraLio.UI.EFontType.TypeLight;
            this._btnNew.Click += new System.EventHandler(this.OnNewClicked);
            // 
            // m_projectTemplate
            // 
            resources.ApplyResources(this.m_projectTemplate, "m_projectTemplate");
            this.m_projectTemplate.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_projectTemplate.BorderColor = global::System.Drawing.Color.Red;
            this.m_projectTemplate.CausesValidation = false;
            this.m_projectTemplate.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_projectTemplate.Name = "m_projectTemplate";
            this.m_projectTemplate.PaintBorder = false;
            this.m_projectTemplate.AlraLioFontSize = AlraLio.UI.EFontSize.e14;
            this.m_projectTemplate.AlraLioFontType = AlraLio.UI.EFontType.TypeLight;
            // 
            // FrmProjectChooser
            // 
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
            this.CenterPanelVisible = true;
            resources.ApplyResources(this, "$this");
            this.CloseVisible = true;
            this.Controls.Add(this.m_projectTemplate);
            this.Controls.Add(this._btnNew);
            this.Controls.Add(this.m_lblInstructions);
            this.Controls.Add(this._lstbxProjects);
            this.Name = "FrmProjectChooser";
            this.Load += OnLoadForm;
            this.Controls.SetChildIndex(this._lstbxProjects, 0);
            this.Controls.SetChildIndex(this.m_lblInstructions, 0);
            this.Controls.SetChildIndex(this._btnNew, 0);
            this.Controls.SetChildIndex(this.m_projectTemplate, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Private class member variables
        private AlraLio.UI.TigerStudio.ListBox.ScalableListBox _lstbxProjects;
        private ScalableLabel m_lblInstructions;
        private BtnAction _btnNew;
        private ScalableLabel m_projectTemplate;
        #endregion

        System.Windows.Forms.DialogResult IProjectChooserView.ShowDialog(System.Windows.Forms.IWin32Window parent)
        {
            return ShowDialog(parent);
        }

        System.Windows.Forms.DialogResult IProjectChooserView.DialogResult
        {
            get { return DialogResult; }
            set { DialogResult = value; }
        }

        void IProjectChooserView.Close()
        {
            Close();
        }
    }
}
