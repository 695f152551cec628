/*
 * A toolbar panel that shows the loaded sheet's press alignment and front and back paper types,
 * using labels and two side-indicator panels built in InitializeComponent. Callers push text
 * through write-only properties. BackVisible shows or hides the back-side group as a whole, and
 * Clear hides everything again. Clicks on any child control are re-raised as this panel's own
 * Click. In LABColorMatch mode the alignment labels stay hidden.
 */
using System;

using AlraLio.UI.Scalable.Control;
using AlraLio.UI;
using AlraLio.Utility;
using AlraLio.Utility.Application;
using ATSIICore;

namespace ATSII.UI
{
    /// <summary>
    /// This will display information about
    /// the sheet that is currently loaded
    /// on to the rip.
    /// </summary>
    public class PnlToolBarSheetInfo : ScalablePanel
    {
        #region Attributes

        #region Controls

        private PnlToolBarColorBarFrontBack m_pnlSideFront;
        private ScalableLabel m_lblPaperTypeFront;
        private ScalableLabel m_lblAlignmentFront;

        private ScalableLabel m_lblPaperTypeBack;
        private ScalableLabel m_lblAlignmentBack;
        private PnlToolBarColorBarFrontBack m_pnlSideBack;
        private ScalableLabel m_lblSheetInfo;

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public PnlToolBarSheetInfo()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Sets the Press Sheet Alignment of the Sheet
        /// </summary>
        public virtual string PressSheetAlignment
        {
            set 
            {
                m_lblAlignmentFront.Text = value;
                m_lblAlignmentBack.Text = value;
            }
        }

        /// <summary>
        /// Sets the Type of paper on the Front Side
        /// </summary>
        public virtual string PaperFront
        {
            set
            { 
                m_lblPaperTypeFront.Text = value;
                // Any assignment, even an empty string, makes the front indicator visible, which
                // is why Clear hides it again afterwards.
                m_pnlSideFront.Visible = true;
            }
        }

        /// <summary>
        /// Set the type of paper on the Back Side
        /// </summary>
        public virtual string PaperBack
        {
            // Only the text changes here; whether the back labels show is left to BackVisible.
            set { m_lblPaperTypeBack.Text = value; }
        }

        /// <summary>
        /// Set if the info about the backside should
        /// be displayed
        /// </summary>
        public virtual bool BackVisible
        {
            set 
            {
                // Repeats the rule from Load, so turning the back side on still keeps the
                // alignment label hidden in LABColorMatch mode.
                m_lblAlignmentBack.Visible = value && (ApplicationOptions.ApplicationType != EApplicationType.LABColorMatch);
                m_lblPaperTypeBack.Visible = value;
                m_pnlSideBack.Visible = value;
            }
        }

        #endregion

        /// <summary>
        /// Clear the sheet info
        /// </summary>
        public void Clear()
        {
            PressSheetAlignment = "";
            PaperFront = "";
            BackVisible = false;
            // This must come after PaperFront is set, because that setter has just made the panel
            // visible. PaperBack text is not reset; it is only hidden.
            m_pnlSideFront.Visible = false;
        }

        #region Display Methods

        #region Inialization

        /// <summary>
        /// This method initializes the
        /// panel
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlToolBarSheetInfo));
            this.m_lblSheetInfo = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblPaperTypeFront = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_pnlSideFront = new ATSII.UI.PnlToolBarColorBarFrontBack();
            this.m_lblAlignmentFront = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblPaperTypeBack = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblAlignmentBack = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_pnlSideBack = new ATSII.UI.PnlToolBarColorBarFrontBack();
            this.SuspendLayout();
            // 
            // m_lblSheetInfo
            // 
            resources.ApplyResources(this.m_lblSheetInfo, "m_lblSheetInfo");
            this.m_lblSheetInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_lblSheetInfo.BorderColor = System.Drawing.Color.Red;
            this.m_lblSheetInfo.CausesValidation = false;
            this.m_lblSheetInfo.ForeColor = System.Drawing.Color.White;
            this.m_lblSheetInfo.Name = "m_lblSheetInfo";
            this.m_lblSheetInfo.PaintBorder = false;
            this.m_lblSheetInfo.AlraLioFontSize = ((AlraLio.UI.EFontSize)(9));
            this.m_lblSheetInfo.AlraLioFontType = AlraLio.UI.EFontType.Normal;
            this.m_lblSheetInfo.Click += new System.EventHandler(this.OnSheetInfoLabelClicked);
            // 
            // m_lblPaperTypeFront
            // 
            resources.ApplyResources(this.m_lblPaperTypeFront, "m_lblPaperTypeFront");
            this.m_lblPaperTypeFront.BackColor = System.Drawing.Color.Transparent;
            this.m_lblPaperTypeFront.BorderColor = System.Drawing.Color.Red;
            this.m_lblPaperTypeFront.CausesValidation = false;
            this.m_lblPaperTypeFront.ForeColor = System.Drawing.Color.White;
            this.m_lblPaperTypeFront.Name = "m_lblPaperTypeFront";
            this.m_lblPaperTypeFront.PaintBorder = false;
            this.m_lblPaperTypeFront.AlraLioFontSize = ((AlraLio.UI.EFontSize)(6));
            this.m_lblPaperTypeFront.AlraLioFontType = AlraLio.UI.EFontType.Normal;
            this.m_lblPaperTypeFront.Click += new System.EventHandler(this.OnSheetInfoLabelClicked);
            // 
            // m_pnlSideFront
            // 
            resources.ApplyResources(this.m_pnlSideFront, "m_pnlSideFront");
            this.m_pnlSideFront.BackColor = System.Drawing.Color.Black;
            this.m_pnlSideFront.BackGroundImageSelected = ((System.Drawing.Image)(resources.GetObject("m_pnlSideFront.BackGroundImageSelected")));
            this.m_pnlSideFront.BackGroundImageUnSelected = ((System.Drawing.Image)(resources.GetObject("m_pnlSideFront.BackGroundImageUnSelected")));
            this.m_pnlSideFront.Name = "m_pnlSideFront";
            this.m_pnlSideFront.Selected = false;
            this.m_pnlSideFront.Click += new System.EventHandler(this.OnSheetInfoLabelClicked);
            // 
            // m_lblAlignmentFront
            // 
            resources.ApplyResources(this.m_lblAlignmentFront, "m_lblAlignmentFront");
            this.m_lblAlignmentFront.BackColor = System.Drawing.Color.Transparent;
            this.m_lblAlignmentFront.BorderColor = System.Drawing.Color.Red;
            this.m_lblAlignmentFront.CausesValidation = false;
            this.m_lblAlignmentFront.ForeColor = System.Drawing.Color.White;
            this.m_lblAlignmentFront.Name = "m_lblAlignmentFront";
            this.m_lblAlignmentFront.PaintBorder = false;
            this.m_lblAlignmentFront.AlraLioFontSize = ((AlraLio.UI.EFontSize)(6));
            this.m_lblAlignmentFront.AlraLioFontType = AlraLio.UI.EFontType.Normal;
            this.m_lblAlignmentFront.Click += new System.EventHandler(this.OnSheetInfoLabelClicked);
            // 
            // m_lblPaperTypeBack
            // 
            resources.ApplyResources(this.m_lblPaperTypeBack, "m_lblPaperTypeBack");
            this.m_lblPaperTypeBack.BackColor = System.Drawing.Color.Transparent;
            this.m_lblPaperTypeBack.BorderColor = System.Drawing.Color.Red;
            this.m_lblPaperTypeBack.CausesValidation = false;
            this.m_lblPaperTypeBack.ForeColor = System.Drawing.Color.White;
            this.m_lblPaperTypeBack.Name = "m_lblPaperTypeBack";
            this.m_lblPaperTypeBack.PaintBorder = false;
            this.m_lblPaperTypeBack.AlraLioFontSize = ((AlraLio.UI.EFontSize)(6));
            this.m_lblPaperTypeBack.AlraLioFontType = AlraLio.UI.EFontType.Normal;
            this.m_lblPaperTypeBack.Click += new System.EventHandler(this.OnSheetInfoLabelClicked);
            // 
            // m_lblAlignmentBack
            // 
            resources.ApplyResources(this.m_lblAlignmentBack, "m_lblAlignmentBack");
            this.m_lblAlignmentBack.BackColor = System.Drawing.Color.Transparent;
            this.m_lblAlignmentBack.BorderColor = System.Drawing.Color.Red;
            this.m_lblAlignmentBack.CausesValidation = false;
            this.m_lblAlignmentBack.ForeColor = System.Drawing.Color.White;
            this.m_lblAlignmentBack.Name = "m_lblAlignmentBack";
            this.m_lblAlignmentBack.PaintBorder = false;
            this.m_lblAlignmentBack.AlraLioFontSize = ((AlraLio.UI.EFontSize)(6));
            this.m_lblAlignmentBack.AlraLioFontType = AlraLio.UI.EFontType.Normal;
            this.m_lblAlignmentBack.Click += new System.EventHandler(this.OnSheetInfoLabelClicked);
            // 
            // m_pnlSideBack
            // 
            resources.ApplyResources(this.m_pnlSideBack, "m_pnlSideBack");
            this.m_pnlSideBack.BackColor = System.Drawing.Color.Black;
            this.m_pnlSideBack.BackGroundImageSelected = ((System.Drawing.Image)(resources.GetObject("m_pnlSideBack.BackGroundImageSelected")));
            this.m_pnlSideBack.BackGroundImageUnSelected = ((System.Drawing.Image)(resources.GetObject("m_pnlSideBack.BackGroundImageUnSelected")));
            this.m_pnlSideBack.Name = "m_pnlSideBack";
            this.m_pnlSideBack.Selected = false;
            this.m_pnlSideBack.Click += new System.EventHandler(this.OnSheetInfoLabelClicked);
            // 
            // PnlToolBarSheetInfo
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this, "$this");
            this.BackGroundImageSelected = ((System.Drawing.Image)(resources.GetObject("$this.BackGroundImageSelected")));
            this.BackGroundImageUnSelected = ((System.Drawing.Image)(resources.GetObject("$this.BackGroundImageUnSelected")));
            this.Controls.Add(this.m_pnlSideBack);
            this.Controls.Add(this.m_lblAlignmentBack);
            this.Controls.Add(this.m_lblPaperTypeBack);
            this.Controls.Add(this.m_lblAlignmentFront);
            this.Controls.Add(this.m_pnlSideFront);
            this.Controls.Add(this.m_lblPaperTypeFront);
            this.Controls.Add(this.m_lblSheetInfo);
            this.Name = "PnlToolBarSheetInfo";
            this.Load += new System.EventHandler(this.PnlToolBarSheetInfo_Load);
            this.ResumeLayout(false);

        }

        #endregion
        
        #region User Control Methods

        /// <summary>
        /// Raise the click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnSheetInfoLabelClicked(object sender, EventArgs e)
        {
            // Raises this panel's Click with the child's EventArgs, so subscribers see this panel
            // as the sender rather than the child label.
            base.OnClick(e);
        }

        /// <summary>
        /// Initialize controls depending upon application type
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PnlToolBarSheetInfo_Load(object sender, EventArgs e)
        {
            // Only this handler sets the front label's visibility, so its state is fixed once the
            // panel loads.
            m_lblAlignmentFront.Visible = (ApplicationOptions.ApplicationType != EApplicationType.LABColorMatch);
            m_lblAlignmentBack.Visible = (ApplicationOptions.ApplicationType != EApplicationType.LABColorMatch);
        }

        #endregion

        #endregion
    }
}
