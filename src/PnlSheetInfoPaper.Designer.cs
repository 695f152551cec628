using System.Drawing;
using System.Resources;

using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;

namespace ATSII
{
    public class PnlSheetInfoPaper : ScalablePanel, ATSII.Libraries.ILibrariesView
    {
        private CtrlScalableListBox m_ctrlColor;
        private ScalableLabel m_lblColorNameLibrary;
        private BtnInkWell m_btnPaperSwatch;
        private AlraLio.UI.Scalable.Control.CtrlScalableListBox m_ctrlLibrary;
        #region Events
        public event LibrarySelectedDelegate LibrarySelected;
        public delegate void LibrarySelectedDelegate(string strLibraryName);

        public event ColorSelectedDelegate ColorSelected;
        public delegate void ColorSelectedDelegate(string strColorName);
        #endregion
        public PnlSheetInfoPaper() : base()
        {
            InitializeComponent();
        }


        #region Action Listerners
        private void OnLibrarySelected(object sender, System.EventArgs e)
        {
            if (this.LibrarySelected != null)
                LibrarySelected(m_ctrlLibrary.GetSelectedItem().ToString());
        }

        private void OnColorSelected(object sender, System.EventArgs e)
        {
            if (this.ColorSelected != null)
                ColorSelected(m_ctrlColor.GetSelectedItem().ToString());
        }
        #endregion
        #region Public interface
        public virtual bool PaperSelectionVisible
        {
            set
            {
                SynchronizedInvokeHelper.BeginExecuteOnCreateThread(this, delegate
                {
                    m_ctrlLibrary.Visible = value;
                    m_ctrlColor.Visible = value;
                });
            }
        }
        public void UpdateLibraries(string[] libraries)
        {
            LoadAvailableLibraries(libraries);
        }
        public string LibrarySelection
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    SelectColorLibraryInListBox(value);
                });
            }
        }
        public virtual void LoadAvailableLibraries(string[] strLibraries)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                ClearAvailableLibraries();
                for (int count = 0; count < strLibraries.Length; ++count)
                {			// add members of array into the list box
                    m_ctrlLibrary.AddItem(strLibraries[count], AlraLio.UI.Enums.EListBoxItemType.Text);
                }
            });
        }

        public virtual void LoadAvailablePaperColors(AlraLio.ColorContainer.IColorContainer[] iColors)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                ClearAvailablePaperColors();
                for (int count = 0; count < iColors.Length; ++count)
                {
                    m_ctrlColor.AddItem(iColors[count]);
                }
            });
        }

        public bool SelectColorLibraryInListBox(string strLibraryName)
        {
            try
            {
                return m_ctrlLibrary.SearchAndDisplayBasedOn(strLibraryName, false, false, true);
            }
            catch { }
            return false;
        }

        public bool SelectColorInListBox(string strColorName)
        {
            try
            {
                return m_ctrlColor.SearchAndDisplayBasedOn(strColorName, false, false, true);
            }
            catch { }
            return false;
        }

        public void SetPaperSwatch(Color clr)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                this.m_btnPaperSwatch.InkColor = clr;
            });
        }

        public void SetColorGroupNameAndColorName(string strColorGroupAndColorName)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                this.m_lblColorNameLibrary.Text = strColorGroupAndColorName;
            });
        }
        public void UnSelectPaperColorList()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                this.m_ctrlColor.SetLastSelectedListBoxItemAsUnSelected();
            });
        }
        #endregion
        #region Private methods
        protected void ClearAvailableLibraries()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                this.m_ctrlLibrary.RemoveAllItems();
            });
        }

        protected void ClearAvailablePaperColors()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                this.m_ctrlColor.RemoveAllItems();
            });
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {

            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PnlSheetInfoPaper));
            this.m_ctrlColor = new AlraLio.UI.Scalable.Control.CtrlScalableListBox();
            this.m_ctrlLibrary = new AlraLio.UI.Scalable.Control.CtrlScalableListBox();
            this.m_lblColorNameLibrary = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_btnPaperSwatch = new AlraLio.UI.Scalable.Control.BtnInkWell();
            this.SuspendLayout();
            // 
            // m_ctrlColor
            // 
            this.m_ctrlColor.AccessibleDescription = resources.GetString("m_ctrlColor.AccessibleDescription");
            this.m_ctrlColor.AccessibleName = resources.GetString("m_ctrlColor.AccessibleName");
            this.m_ctrlColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ctrlColor.Anchor")));
            this.m_ctrlColor.AutoScroll = ((bool)(resources.GetObject("m_ctrlColor.AutoScroll")));
            this.m_ctrlColor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_ctrlColor.AutoScrollMargin")));
            this.m_ctrlColor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_ctrlColor.AutoScrollMinSize")));
            this.m_ctrlColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_ctrlColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ctrlColor.BackgroundImage")));
            this.m_ctrlColor.BackGroundImageSelected = null;
            this.m_ctrlColor.BackGroundImageUnSelected = null;
            this.m_ctrlColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ctrlColor.Dock")));
            this.m_ctrlColor.Enabled = ((bool)(resources.GetObject("m_ctrlColor.Enabled")));
            this.m_ctrlColor.FindComponentsLocation = new System.Drawing.Point(352, 32);
            this.m_ctrlColor.Font = ((System.Drawing.Font)(resources.GetObject("m_ctrlColor.Font")));
            this.m_ctrlColor.ForeColor = System.Drawing.Color.Black;
            this.m_ctrlColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ctrlColor.ImeMode")));
            this.m_ctrlColor.ListBoxTitle = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("PAPER");
            this.m_ctrlColor.Location = ((System.Drawing.Point)(resources.GetObject("m_ctrlColor.Location")));
            this.m_ctrlColor.Name = "m_ctrlColor";
            this.m_ctrlColor.PageComponentsLocation = new System.Drawing.Point(352, 55);
            this.m_ctrlColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ctrlColor.RightToLeft")));
            this.m_ctrlColor.Selected = false;
            this.m_ctrlColor.Size = ((System.Drawing.Size)(resources.GetObject("m_ctrlColor.Size")));
            this.m_ctrlColor.TabIndex = ((int)(resources.GetObject("m_ctrlColor.TabIndex")));
            this.m_ctrlColor.UseFindButton = false;
            this.m_ctrlColor.Visible = ((bool)(resources.GetObject("m_ctrlColor.Visible")));
            this.m_ctrlColor.VisibleItems = 3;
            this.m_ctrlColor.ListBoxItemSelected += new AlraLio.UI.Scalable.Control.CtrlScalableListBox.ListBoxItemSelectedDelegate(this.OnColorSelected);
            // 
            // m_ctrlLibrary
            // 
            this.m_ctrlLibrary.AccessibleDescription = resources.GetString("m_ctrlLibrary.AccessibleDescription");
            this.m_ctrlLibrary.AccessibleName = resources.GetString("m_ctrlLibrary.AccessibleName");
            this.m_ctrlLibrary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ctrlLibrary.Anchor")));
            this.m_ctrlLibrary.AutoScroll = ((bool)(resources.GetObject("m_ctrlLibrary.AutoScroll")));
            this.m_ctrlLibrary.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_ctrlLibrary.AutoScrollMargin")));
            this.m_ctrlLibrary.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_ctrlLibrary.AutoScrollMinSize")));
            this.m_ctrlLibrary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_ctrlLibrary.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ctrlLibrary.BackgroundImage")));
            this.m_ctrlLibrary.BackGroundImageSelected = null;
            this.m_ctrlLibrary.BackGroundImageUnSelected = null;
            this.m_ctrlLibrary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ctrlLibrary.Dock")));
            this.m_ctrlLibrary.Enabled = ((bool)(resources.GetObject("m_ctrlLibrary.Enabled")));
            this.m_ctrlLibrary.FindComponentsLocation = new System.Drawing.Point(352, 32);
            this.m_ctrlLibrary.Font = ((System.Drawing.Font)(resources.GetObject("m_ctrlLibrary.Font")));
            this.m_ctrlLibrary.ForeColor = System.Drawing.Color.Black;
            this.m_ctrlLibrary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ctrlLibrary.ImeMode")));
            this.m_ctrlLibrary.ListBoxTitle = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("LIBRARY");
            this.m_ctrlLibrary.Location = ((System.Drawing.Point)(resources.GetObject("m_ctrlLibrary.Location")));
            this.m_ctrlLibrary.Name = "m_ctrlLibrary";
            this.m_ctrlLibrary.PageComponentsLocation = new System.Drawing.Point(352, 55);
            this.m_ctrlLibrary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ctrlLibrary.RightToLeft")));
            this.m_ctrlLibrary.Selected = false;
            this.m_ctrlLibrary.Size = ((System.Drawing.Size)(resources.GetObject("m_ctrlLibrary.Size")));
            this.m_ctrlLibrary.TabIndex = ((int)(resources.GetObject("m_ctrlLibrary.TabIndex")));
            this.m_ctrlLibrary.UseFindButton = false;
            this.m_ctrlLibrary.Visible = ((bool)(resources.GetObject("m_ctrlLibrary.Visible")));
            this.m_ctrlLibrary.VisibleItems = 3;
            this.m_ctrlLibrary.ListBoxItemSelected += new AlraLio.UI.Scalable.Control.CtrlScalableListBox.ListBoxItemSelectedDelegate(this.OnLibrarySelected);
            // 
            // m_lblColorNameLibrary
            // 
            this.m_lblColorNameLibrary.AccessibleDescription = resources.GetString("m_lblColorNameLibrary.AccessibleDescription");
            this.m_lblColorNameLibrary.AccessibleName = resources.GetString("m_lblColorNameLibrary.AccessibleName");
            this.m_lblColorNameLibrary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblColorNameLibrary.Anchor")));
            this.m_lblColorNameLibrary.AutoSize = ((bool)(resources.GetObject("m_lblColorNameLibrary.AutoSize")));
            this.m_lblColorNameLibrary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_lblColorNameLibrary.CausesValidation = false;
            this.m_lblColorNameLibrary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblColorNameLibrary.Dock")));
            this.m_lblColorNameLibrary.Enabled = ((bool)(resources.GetObject("m_lblColorNameLibrary.Enabled")));
            this.m_lblColorNameLibrary.Font = ((System.Drawing.Font)(resources.GetObject("m_lblColorNameLibrary.Font")));
            this.m_lblColorNameLibrary.ForeColor = System.Drawing.Color.Black;
            this.m_lblColorNameLibrary.Image = ((System.Drawing.Image)(resources.GetObject("m_lblColorNameLibrary.Image")));
            this.m_lblColorNameLibrary.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblColorNameLibrary.ImageAlign")));
            this.m_lblColorNameLibrary.ImageIndex = ((int)(resources.GetObject("m_lblColorNameLibrary.ImageIndex")));
            this.m_lblColorNameLibrary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblColorNameLibrary.ImeMode")));
            this.m_lblColorNameLibrary.Location = ((System.Drawing.Point)(resources.GetObject("m_lblColorNameLibrary.Location")));
            this.m_lblColorNameLibrary.Name = "m_lblColorNameLibrary";
            this.m_lblColorNameLibrary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblColorNameLibrary.RightToLeft")));
            this.m_lblColorNameLibrary.Size = ((System.Drawing.Size)(resources.GetObject("m_lblColorNameLibrary.Size")));
            this.m_lblColorNameLibrary.TabIndex = ((int)(resources.GetObject("m_lblColorNameLibrary.TabIndex")));
            this.m_lblColorNameLibrary.Text = resources.GetString("m_lblColorNameLibrary.Text");
            this.m_lblColorNameLibrary.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblColorNameLibrary.TextAlign")));
            this.m_lblColorNameLibrary.Visible = ((bool)(resources.GetObject("m_lblColorNameLibrary.Visible")));
            this.m_lblColorNameLibrary.AlraLioFontSize = AlraLio.UI.EFontSize.Small7;
            this.m_lblColorNameLibrary.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_lblColorNameLibrary.AlraLioFontType = AlraLio.UI.EFontType.Helvetica;
            // 
            // m_btnPaperSwatch
            // 
            this.m_btnPaperSwatch.AccessibleDescription = resources.GetString("m_btnPaperSwatch.AccessibleDescription");
            this.m_btnPaperSwatch.AccessibleName = resources.GetString("m_btnPaperSwatch.AccessibleName");
            this.m_btnPaperSwatch.AllowSelection = false;
            this.m_btnPaperSwatch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnPaperSwatch.Anchor")));
            this.m_btnPaperSwatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_btnPaperSwatch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnPaperSwatch.BackgroundImage")));
            this.m_btnPaperSwatch.ColorName = "";
            this.m_btnPaperSwatch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnPaperSwatch.Dock")));
            this.m_btnPaperSwatch.Enabled = ((bool)(resources.GetObject("m_btnPaperSwatch.Enabled")));
            this.m_btnPaperSwatch.Font = ((System.Drawing.Font)(resources.GetObject("m_btnPaperSwatch.Font")));
            this.m_btnPaperSwatch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnPaperSwatch.ImeMode")));
            this.m_btnPaperSwatch.InActive = false;
            this.m_btnPaperSwatch.InkColor = System.Drawing.Color.White;
            this.m_btnPaperSwatch.Location = ((System.Drawing.Point)(resources.GetObject("m_btnPaperSwatch.Location")));
            this.m_btnPaperSwatch.Name = "m_btnPaperSwatch";
            this.m_btnPaperSwatch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnPaperSwatch.RightToLeft")));
            this.m_btnPaperSwatch.Selected = false;
            this.m_btnPaperSwatch.ShowInkWellLabel = false;
            this.m_btnPaperSwatch.Size = ((System.Drawing.Size)(resources.GetObject("m_btnPaperSwatch.Size")));
            this.m_btnPaperSwatch.TabIndex = ((int)(resources.GetObject("m_btnPaperSwatch.TabIndex")));
            this.m_btnPaperSwatch.Text = resources.GetString("m_btnPaperSwatch.Text");
            this.m_btnPaperSwatch.TextCentered = ((bool)(resources.GetObject("m_btnPaperSwatch.TextCentered")));
            this.m_btnPaperSwatch.TextXOffset = ((int)(resources.GetObject("m_btnPaperSwatch.TextXOffset")));
            this.m_btnPaperSwatch.Visible = ((bool)(resources.GetObject("m_btnPaperSwatch.Visible")));
            this.m_btnPaperSwatch.AlraLioFontSize = AlraLio.UI.EFontSize.Small4;
            this.m_btnPaperSwatch.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnPaperSwatch.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            // 
            // PnlSheetInfoPaper
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.m_btnPaperSwatch);
            this.Controls.Add(this.m_lblColorNameLibrary);
            this.Controls.Add(this.m_ctrlColor);
            this.Controls.Add(this.m_ctrlLibrary);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PnlSheetInfoPaper";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

        }
        #endregion
    }
}
