using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AlraLio.UI;
using AlraLio.UI.Scalable.Control;

using ColorBar.UI;

namespace ATSII.UI
{
    public partial class PnlToolBarColorBars
    {
        private ScalableLabel scalableLabel1;
        private ScalableLabel m_lblColorBars;
        private PnlToolBarColorBarFrontBack m_pnlSideBack;
        private PnlToolBarColorBarFrontBack m_pnlSideFront;
        private ColorBarViewSelection m_ColorBarViewSelectionT1NP;
        private ColorBarViewSelection m_ColorBarViewSelectionT2NP;
        private ColorBarViewSelection m_ColorBarViewSelectionT1P;
        private ColorBarViewSelection m_ColorBarViewSelectionT2P;
        private ScalableLabel m_lblCBNameT1NP;
        private ScalableLabel m_lblCBNameT2NP;
        private ScalableLabel m_lblCBNameT1P;
        private ScalableLabel m_lblCBNameT2P;
        private PnlToolBarColorBarGripperTail m_pnlGripperTailBack;
        private PnlToolBarColorBarGripperTail m_pnlGripperTailFront;

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PnlToolBarColorBars));
            this.m_lblColorBars = new ScalableLabel();
            this.scalableLabel1 = new ScalableLabel();
            this.m_lblCBNameT2NP = new ScalableLabel();
            this.m_lblCBNameT1NP = new ScalableLabel();
            this.m_lblCBNameT2P = new ScalableLabel();
            this.m_lblCBNameT1P = new ScalableLabel();
            this.m_ColorBarViewSelectionT2NP = new ColorBarViewSelection();
            this.m_ColorBarViewSelectionT1NP = new ColorBarViewSelection();
            this.m_ColorBarViewSelectionT2P = new ColorBarViewSelection();
            this.m_ColorBarViewSelectionT1P = new ColorBarViewSelection();
            this.m_pnlSideBack = new PnlToolBarColorBarFrontBack();
            this.m_pnlSideFront = new PnlToolBarColorBarFrontBack();
            this.m_pnlGripperTailBack = new PnlToolBarColorBarGripperTail();
            this.m_pnlGripperTailFront = new PnlToolBarColorBarGripperTail();
            this.SuspendLayout();
            // 
            // m_lblColorBars
            // 
            resources.ApplyResources(this.m_lblColorBars, "m_lblColorBars");
            this.m_lblColorBars.BackColor = Color.Transparent;
            this.m_lblColorBars.BorderColor = Color.Red;
            this.m_lblColorBars.CausesValidation = false;
            this.m_lblColorBars.ForeColor = Color.White;
            this.m_lblColorBars.Name = "m_lblColorBars";
            this.m_lblColorBars.PaintBorder = false;
            this.m_lblColorBars.AlraLioFontSize = (EFontSize)9;
            this.m_lblColorBars.AlraLioFontType = (EFontType)0;
            this.m_lblColorBars.Click += new EventHandler(this.OnColorBarsPanelClicked);
            // 
            // scalableLabel1
            // 
            this.scalableLabel1.BackColor = Color.Transparent;
            this.scalableLabel1.BorderColor = Color.Red;
            this.scalableLabel1.CausesValidation = false;
            resources.ApplyResources(this.scalableLabel1, "scalableLabel1");
            this.scalableLabel1.ForeColor = Color.White;
            this.scalableLabel1.Name = "scalableLabel1";
            this.scalableLabel1.PaintBorder = false;
            this.scalableLabel1.AlraLioFontSize = (EFontSize)4;
            this.scalableLabel1.AlraLioFontType = (EFontType)0;
            this.scalableLabel1.Click += new EventHandler(this.OnColorBarsPanelClicked);
            // 
            // m_lblCBNameT2NP
            // 
            resources.ApplyResources(this.m_lblCBNameT2NP, "m_lblCBNameT2NP");
            this.m_lblCBNameT2NP.BackColor = Color.Transparent;
            this.m_lblCBNameT2NP.BorderColor = Color.Red;
            this.m_lblCBNameT2NP.CausesValidation = false;
            this.m_lblCBNameT2NP.ForeColor = Color.White;
            this.m_lblCBNameT2NP.Name = "m_lblCBNameT2NP";
            this.m_lblCBNameT2NP.PaintBorder = false;
            this.m_lblCBNameT2NP.AlraLioFontSize = (EFontSize)4;
            this.m_lblCBNameT2NP.AlraLioFontType = (EFontType)0;
            this.m_lblCBNameT2NP.Click += new EventHandler(this.OnColorBarsPanelClicked);
            // 
            // m_lblCBNameT1NP
            // 
            resources.ApplyResources(this.m_lblCBNameT1NP, "m_lblCBNameT1NP");
            this.m_lblCBNameT1NP.BackColor = Color.Transparent;
            this.m_lblCBNameT1NP.BorderColor = Color.Red;
            this.m_lblCBNameT1NP.CausesValidation = false;
            this.m_lblCBNameT1NP.ForeColor = Color.White;
            this.m_lblCBNameT1NP.Name = "m_lblCBNameT1NP";
            this.m_lblCBNameT1NP.PaintBorder = false;
            this.m_lblCBNameT1NP.UseMnemonic = false;
            this.m_lblCBNameT1NP.AlraLioFontSize = (EFontSize)4;
            this.m_lblCBNameT1NP.AlraLioFontType = (EFontType)0;
            this.m_lblCBNameT1NP.Click += new EventHandler(this.OnColorBarsPanelClicked);
            // 
            // m_lblCBNameT2P
            // 
            resources.ApplyResources(this.m_lblCBNameT2P, "m_lblCBNameT2P");
            this.m_lblCBNameT2P.BackColor = Color.Transparent;
            this.m_lblCBNameT2P.BorderColor = Color.Red;
            this.m_lblCBNameT2P.CausesValidation = false;
            this.m_lblCBNameT2P.ForeColor = Color.White;
            this.m_lblCBNameT2P.Name = "m_lblCBNameT2P";
            this.m_lblCBNameT2P.PaintBorder = false;
            this.m_lblCBNameT2P.AlraLioFontSize = (EFontSize)4;
            this.m_lblCBNameT2P.AlraLioFontType = (EFontType)0;
            this.m_lblCBNameT2P.Click += new EventHandler(this.OnColorBarsPanelClicked);
            // 
            // m_lblCBNameT1P
            // 
            resources.ApplyResources(this.m_lblCBNameT1P, "m_lblCBNameT1P");
            this.m_lblCBNameT1P.BackColor = Color.Transparent;
            this.m_lblCBNameT1P.BorderColor = Color.Red;
            this.m_lblCBNameT1P.CausesValidation = false;
            this.m_lblCBNameT1P.ForeColor = Color.White;
            this.m_lblCBNameT1P.Name = "m_lblCBNameT1P";
            this.m_lblCBNameT1P.PaintBorder = false;
            this.m_lblCBNameT1P.UseMnemonic = false;
            this.m_lblCBNameT1P.AlraLioFontSize = (EFontSize)4;
            this.m_lblCBNameT1P.AlraLioFontType = (EFontType)0;
            this.m_lblCBNameT1P.Click += new EventHandler(this.OnColorBarsPanelClicked);
            // 
            // m_ColorBarViewSelectionT2NP
            // 
            resources.ApplyResources(this.m_ColorBarViewSelectionT2NP, "m_ColorBarViewSelectionT2NP");
            this.m_ColorBarViewSelectionT2NP.BackColor = Color.Transparent;
            this.m_ColorBarViewSelectionT2NP.BackGroundImageSelected = null;
            this.m_ColorBarViewSelectionT2NP.BackGroundImageUnSelected = null;
            this.m_ColorBarViewSelectionT2NP.ForeColor = Color.Black;
            this.m_ColorBarViewSelectionT2NP.Name = "m_ColorBarViewSelectionT2NP";
            this.m_ColorBarViewSelectionT2NP.NumberOfPatches = 9;
            this.m_ColorBarViewSelectionT2NP.Selected = false;
            this.m_ColorBarViewSelectionT2NP.Click += new EventHandler(this.OnColorBarsPanelClicked);
            // 
            // m_ColorBarViewSelectionT1NP
            // 
            resources.ApplyResources(this.m_ColorBarViewSelectionT1NP, "m_ColorBarViewSelectionT1NP");
            this.m_ColorBarViewSelectionT1NP.BackColor = Color.Transparent;
            this.m_ColorBarViewSelectionT1NP.BackGroundImageSelected = null;
            this.m_ColorBarViewSelectionT1NP.BackGroundImageUnSelected = null;
            this.m_ColorBarViewSelectionT1NP.ForeColor = Color.Black;
            this.m_ColorBarViewSelectionT1NP.Name = "m_ColorBarViewSelectionT1NP";
            this.m_ColorBarViewSelectionT1NP.NumberOfPatches = 9;
            this.m_ColorBarViewSelectionT1NP.Selected = false;
            this.m_ColorBarViewSelectionT1NP.Click += new EventHandler(this.OnColorBarsPanelClicked);
            // 
            // m_ColorBarViewSelectionT2P
            // 
            resources.ApplyResources(this.m_ColorBarViewSelectionT2P, "m_ColorBarViewSelectionT2P");
            this.m_ColorBarViewSelectionT2P.BackColor = Color.Transparent;
            this.m_ColorBarViewSelectionT2P.BackGroundImageSelected = null;
            this.m_ColorBarViewSelectionT2P.BackGroundImageUnSelected = null;
            this.m_ColorBarViewSelectionT2P.ForeColor = Color.Black;
            this.m_ColorBarViewSelectionT2P.Name = "m_ColorBarViewSelectionT2P";
            this.m_ColorBarViewSelectionT2P.NumberOfPatches = 9;
            this.m_ColorBarViewSelectionT2P.Selected = false;
            this.m_ColorBarViewSelectionT2P.Click += new EventHandler(this.OnColorBarsPanelClicked);
            // 
            // m_ColorBarViewSelectionT1P
            // 
            resources.ApplyResources(this.m_ColorBarViewSelectionT1P, "m_ColorBarViewSelectionT1P");
            this.m_ColorBarViewSelectionT1P.BackColor = Color.Transparent;
            this.m_ColorBarViewSelectionT1P.BackGroundImageSelected = null;
            this.m_ColorBarViewSelectionT1P.BackGroundImageUnSelected = null;
            this.m_ColorBarViewSelectionT1P.ForeColor = Color.Black;
            this.m_ColorBarViewSelectionT1P.Name = "m_ColorBarViewSelectionT1P";
            this.m_ColorBarViewSelectionT1P.NumberOfPatches = 9;
            this.m_ColorBarViewSelectionT1P.Selected = false;
            this.m_ColorBarViewSelectionT1P.Click += new EventHandler(this.OnColorBarsPanelClicked);
            // 
            // m_pnlSideBack
            // 
            resources.ApplyResources(this.m_pnlSideBack, "m_pnlSideBack");
            this.m_pnlSideBack.BackColor = Color.Black;
            this.m_pnlSideBack.BackGroundImageSelected = (Image)resources.GetObject("m_pnlSideBack.BackGroundImageSelected");
            this.m_pnlSideBack.BackGroundImageUnSelected = (Image)resources.GetObject("m_pnlSideBack.BackGroundImageUnSelected");
            this.m_pnlSideBack.Name = "m_pnlSideBack";
            this.m_pnlSideBack.Selected = false;
            this.m_pnlSideBack.Click += new EventHandler(this.OnColorBarsPanelClicked);
            // 
            // m_pnlSideFront
            // 
            resources.ApplyResources(this.m_pnlSideFront, "m_pnlSideFront");
            this.m_pnlSideFront.BackColor = Color.Black;
            this.m_pnlSideFront.BackGroundImageSelected = (Image)resources.GetObject("m_pnlSideFront.BackGroundImageSelected");
            this.m_pnlSideFront.BackGroundImageUnSelected = (Image)resources.GetObject("m_pnlSideFront.BackGroundImageUnSelected");
            this.m_pnlSideFront.Name = "m_pnlSideFront";
            this.m_pnlSideFront.Selected = false;
            this.m_pnlSideFront.Click += new EventHandler(this.OnColorBarsPanelClicked);
            // 
            // m_pnlGripperTailBack
            // 
            resources.ApplyResources(this.m_pnlGripperTailBack, "m_pnlGripperTailBack");
            this.m_pnlGripperTailBack.BackColor = Color.White;
            this.m_pnlGripperTailBack.BackGroundImageSelected = null;
            this.m_pnlGripperTailBack.BackGroundImageUnSelected = null;
            this.m_pnlGripperTailBack.Name = "m_pnlGripperTailBack";
            this.m_pnlGripperTailBack.Selected = false;
            // 
            // m_pnlGripperTailFront
            // 
            resources.ApplyResources(this.m_pnlGripperTailFront, "m_pnlGripperTailFront");
            this.m_pnlGripperTailFront.BackColor = Color.White;
            this.m_pnlGripperTailFront.BackGroundImageSelected = null;
            this.m_pnlGripperTailFront.BackGroundImageUnSelected = null;
            this.m_pnlGripperTailFront.Name = "m_pnlGripperTailFront";
            this.m_pnlGripperTailFront.Selected = false;
            // 
            // PnlToolBarColorBars
            // 
            this.BackColor = Color.White;
            resources.ApplyResources(this, "$this");
            this.BackGroundImageSelected = (Image)resources.GetObject("$this.BackGroundImageSelected");
            this.BackGroundImageUnSelected = (Image)resources.GetObject("$this.BackGroundImageUnSelected");
            this.Controls.Add(this.m_pnlGripperTailFront);
            this.Controls.Add(this.m_pnlGripperTailBack);
            this.Controls.Add(this.m_ColorBarViewSelectionT2P);
            this.Controls.Add(this.m_ColorBarViewSelectionT1P);
            this.Controls.Add(this.m_ColorBarViewSelectionT2NP);
            this.Controls.Add(this.m_lblCBNameT2P);
            this.Controls.Add(this.m_pnlSideBack);
            this.Controls.Add(this.m_lblCBNameT1P);
            this.Controls.Add(this.m_lblCBNameT2NP);
            this.Controls.Add(this.m_pnlSideFront);
            this.Controls.Add(this.m_lblCBNameT1NP);
            this.Controls.Add(this.m_lblColorBars);
            this.Controls.Add(this.scalableLabel1);
            this.Controls.Add(this.m_ColorBarViewSelectionT1NP);
            this.Name = "PnlToolBarColorBars";
            this.ResumeLayout(false);
        }
    }
}
