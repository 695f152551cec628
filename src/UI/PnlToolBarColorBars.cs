/*
 * Shows up to two tiers of color bars for each side of a sheet, a front pair and a back pair,
 * where each tier is a patch view with a name label, alongside side and gripper/tail panels. Every
 * load goes through Init, which hides all tiers and resets the front view sizes, so each
 * SetColorBars call replaces what was shown before. A null ColorBarDefinition leaves its tier
 * hidden. The one-sided overload fills only the front and doubles the front views' width. The
 * two-sided overload keeps both sides at equal width and fills the back from its own definitions,
 * ink wells and paper color. Clicks on the child controls are raised as clicks of this panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AlraLio.UI;
using AlraLio.UI.Scalable;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;
using AlraLio.Utility.Application;

using AlraLio.ColorEnumerations;

using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.Inks;
using ColorBar;
using ColorBar.UI;

namespace ATSII.UI
{
    /// <summary>
    /// Summary description for pnlToolBarColorBars.
    /// </summary>
    public partial class PnlToolBarColorBars : ScalablePanel
    {
        /// <summary>
        /// The constructor
        /// </summary>
        public PnlToolBarColorBars()
        {
            InitializeComponent();
            // The zone-control shift runs before Init, so the widened T1P width is what
            // SetSizeOfColorBars later copies onto T1NP.
            ReinitColorbarItemsForZoneControl();  
            DisableColorBarSelection();
            Init();
        }

        private void ReinitColorbarItemsForZoneControl()
        {
            // Tier-1 labels are moved to fixed positions, and tier-1 views grow 20 pixels to the
            // left while their right edge stays put. For example, Left 100 and Width 200 become
            // Left 80 and Width 220, still ending at 300. Tier-2 controls keep their designer
            // layout.
            if (IsZoneControl)
            {
                m_lblCBNameT1NP.Left = 4;
                m_ColorBarViewSelectionT1NP.Left -= 20;
                m_ColorBarViewSelectionT1NP.Width += 20;

                m_lblCBNameT1P.Left = 182;
                m_ColorBarViewSelectionT1P.Left -= 20;
                m_ColorBarViewSelectionT1P.Width += 20;
            }
        }

        private void DisableColorBarSelection()
        {
            // Mouse-down handling is switched off on all four views right after construction.
            m_ColorBarViewSelectionT1NP.SetMouseDownEnabled(false);
            m_ColorBarViewSelectionT1P.SetMouseDownEnabled(false);
            m_ColorBarViewSelectionT2NP.SetMouseDownEnabled(false);
            m_ColorBarViewSelectionT2P.SetMouseDownEnabled(false);
        }

        /// <summary>
        /// Init the panel
        /// </summary>
        private void Init()
        {
            // Clear hides every tier and panel first. Sizing with true then gives the front views
            // exactly the back views' sizes.
            Clear();
            SetSizeOfColorBars(true);
        }

        /// <summary>
        /// Handles the display of the frontside colorbars
        /// </summary>
        /// <param name="cbDefs"></param>
        /// <param name="inkWells"></param>
        /// <param name="eColorBarLocation"></param>
        /// <param name="paperColor"></param>
        /// <param name="illumOBS"></param>
        /// <param name="iStartIndex"></param>
        /// <param name="iEndIndex"></param>
        /// <param name="bIsPerfecting"></param>
        /// <param name="isCapricorn"></param>
        private void SetFrontColorBars(ColorBar.ColorBarDefinition[] cbDefs,
                                               InkWellsInterface inkWells,
                                                EColorbarLocation eColorBarLocation,
                                                ColorData paperColor,
                                                EIllumObs illumOBS,
                                                int iStartIndex,
                                                int iEndIndex,
                                                bool bIsPerfecting,
                                                bool isCapricorn)
        {
            // Init resets visibility and sizes before the perfecting-dependent sizing, so a
            // doubling from an earlier one-sided load does not carry over.
            Init();
            SetSizeOfColorBars(bIsPerfecting);
            m_pnlGripperTailFront.SetColorBarLocation(eColorBarLocation);
            // The front gripper/tail panel is shown here before any tier loads. MakeTierVisible in
            // SetColorBar applies the same rule again when a tier is present.
            m_pnlGripperTailFront.Visible = (!isCapricorn && !IsZoneControl);

            // cbDefs must hold at least two elements: index 0 fills tier 1 and index 1 fills tier
            // 2. A null entry keeps that tier hidden.
            SetColorBar(m_ColorBarViewSelectionT1NP, m_lblCBNameT1NP,
                        cbDefs[0], inkWells, paperColor, illumOBS, iStartIndex, iEndIndex, true, 1, isCapricorn);
            SetColorBar(m_ColorBarViewSelectionT2NP, m_lblCBNameT2NP,
                        cbDefs[1], inkWells, paperColor, illumOBS, iStartIndex, iEndIndex, true, 2, isCapricorn);        
        }

        private void SetColorBar(ColorBarViewSelection cbView, ScalableLabel cbLbl,
                                               ColorBar.ColorBarDefinition cbDef, 
                                               InkWellsInterface inkWells,
                                                ColorData paperColor, 
                                                EIllumObs illumOBS, 
                                                int iStartIndex, 
                                                int iEndIndex, 
                                                bool bIsFront,
                                                 int iTier,
                                                 bool isCapricorn)
        {
            // For a null definition nothing is touched, so the controls keep earlier text and
            // patches but stay hidden from Init.
            if (cbDef != null)
            {
                // Patch count, paper color and illuminant/observer are set before LoadColorBar,
                // which itself receives only the segment, ink wells and index range. The tier
                // becomes visible only after loading.
                cbView.NumberOfPatches = cbDef.PatchCount;
                cbView.SetPaperColor(paperColor);
                cbView.SetEIllumOBS(illumOBS);
                cbLbl.Text = cbDef.Name;
                cbView.LoadColorBar(cbDef.ColorBarSegment, inkWells, iStartIndex, iEndIndex);
                MakeTierVisible(bIsFront, iTier, true, isCapricorn);
            }
        }
        /// <summary>
        /// Set the color bar names
        /// </summary>
        public void SetColorBars(ColorBar.ColorBarDefinition[] cbDefs,
                                               InkWellsInterface inkWells,
                                                EColorbarLocation eColorBarLocation,
                                                ColorData paperColor, 
                                               EIllumObs illumOBS,
                                               int iStartIndex,
                                               int iEndIndex,
                                               bool isCapricorn)
        {
            SetFrontColorBars(cbDefs, inkWells, eColorBarLocation, paperColor, illumOBS, iStartIndex, iEndIndex, false, isCapricorn);        
        }
        /// <summary>
        /// Read from the application options on every access, so it reflects the application type
        /// at the moment of the call.
        /// </summary>
        private static bool IsZoneControl
        {
            get { return ApplicationOptions.ApplicationType == EApplicationType.eZoneControl; }
        }
        /// <summary>
        /// Make color Control visible
        /// </summary>
        /// <param name="bFront"></param>
        /// <param name="iTierNum"></param>
        /// <param name="bVisible"></param>
        /// <param name="isCapricorn"></param>
        protected virtual void MakeTierVisible(bool bFront, int iTierNum, bool bVisible, bool isCapricorn)
        {
            // bFront selects the front (NP) controls; otherwise the back (P) controls are used.
            // The gripper/tail panel shows only when bVisible is true and neither isCapricorn nor
            // zone control applies, while the side panel follows bVisible alone. A tier number
            // other than 1 or 2 changes only these two panels.
            if (bFront)
            {
                m_pnlGripperTailFront.Visible = (bVisible && !isCapricorn && !IsZoneControl);
                m_pnlSideFront.Visible = bVisible;
                if (iTierNum == 1)
                {
                    m_lblCBNameT1NP.Visible = bVisible;
                    m_ColorBarViewSelectionT1NP.Visible = bVisible;
                }
                else if (iTierNum == 2)
                {
                    m_lblCBNameT2NP.Visible = bVisible;
                    m_ColorBarViewSelectionT2NP.Visible = bVisible;
                }
            }
            else
            {
                m_pnlGripperTailBack.Visible = (bVisible && !isCapricorn && !IsZoneControl);
                m_pnlSideBack.Visible = bVisible;
                if (iTierNum == 1)
                {
                    m_lblCBNameT1P.Visible = bVisible;
                    m_ColorBarViewSelectionT1P.Visible = bVisible;
                }
                else if (iTierNum == 2)
                {
                    m_lblCBNameT2P.Visible = bVisible;
                    m_ColorBarViewSelectionT2P.Visible = bVisible;
                }
            }  
        }

        /// <summary>
        /// Set the color bar names
        /// </summary>
        public void SetColorBars(ColorBar.ColorBarDefinition[]cbDefs,
                                               InkWellsInterface inkWells,
                                               EColorbarLocation eColorBarLocation,
                                               ColorData paperColor, 
                                 ColorBar.ColorBarDefinition[] cbDefsBack,
                                               InkWellsInterface inkWellsBack,
                                                EColorbarLocation eColorBarLocationBack,
                                                ColorData paperColorBack,
                                               EIllumObs illumOBS,
                                               int iStartIndex,
                                               int iEndIndex,
                                               bool isCapricorn)
        {
            // Passing true for perfecting keeps the front views at the back views' width. The back
            // tiers take cbDefsBack[0] and [1], so that array also needs two elements. The back
            // shares illumOBS and the start and end indexes with the front.
            SetFrontColorBars(cbDefs, inkWells, eColorBarLocation, paperColor, illumOBS, iStartIndex, iEndIndex, true, isCapricorn);
            m_pnlGripperTailBack.SetColorBarLocation(eColorBarLocationBack);
            m_pnlGripperTailFront.Visible = (!isCapricorn && !IsZoneControl);

            SetColorBar(m_ColorBarViewSelectionT1P, m_lblCBNameT1P,
                       cbDefsBack[0], inkWellsBack, paperColorBack, illumOBS, iStartIndex, iEndIndex, false, 1, isCapricorn);
            SetColorBar(m_ColorBarViewSelectionT2P, m_lblCBNameT2P,
                        cbDefsBack[1], inkWellsBack, paperColorBack, illumOBS, iStartIndex, iEndIndex, false, 2, isCapricorn);           
        }

        /// <summary>
        /// Sets the panel size depending on jdf settings required
        /// </summary>
        /// <param name="bIsPerfecting"></param>
        protected virtual void SetSizeOfColorBars(bool bIsPerfecting)
        {
            // The back views are the size reference, and front sizes are always recomputed from
            // them, so repeated calls never compound the doubling. For example, a T1P of 150x40
            // gives T1NP 150x40 when perfecting and 300x40 otherwise.
            m_ColorBarViewSelectionT1NP.Size = new Size(m_ColorBarViewSelectionT1P.Size.Width, m_ColorBarViewSelectionT1P.Size.Height);
            m_ColorBarViewSelectionT2NP.Size = new Size(m_ColorBarViewSelectionT2P.Size.Width, m_ColorBarViewSelectionT2P.Size.Height);
            if (!bIsPerfecting)
            {
                m_ColorBarViewSelectionT1NP.Size = new Size(m_ColorBarViewSelectionT1NP.Size.Width * 2, m_ColorBarViewSelectionT1NP.Size.Height);
                m_ColorBarViewSelectionT2NP.Size = new Size(m_ColorBarViewSelectionT2NP.Size.Width * 2, m_ColorBarViewSelectionT2NP.Size.Height);

            }
        }

        /// <summary>
        /// Clear the current displayed info
        /// </summary>
        public void Clear()
        {
            // Hides all four tiers along with both side and gripper/tail panels. The isCapricorn
            // argument has no effect here because bVisible is false.
            MakeTierVisible(true, 1, false, false);
            MakeTierVisible(true, 2, false, false);
            MakeTierVisible(false, 1, false, false);
            MakeTierVisible(false, 2, false, false);
        }

        private void OnColorBarsPanelClicked(object sender, EventArgs e)
        {
            // base.OnClick raises this panel's own Click event, so a handler on the panel also
            // sees clicks on its labels, views and side panels. The gripper/tail panels get no
            // Click handler in InitializeComponent.
            base.OnClick(e);
        }
    }
}
