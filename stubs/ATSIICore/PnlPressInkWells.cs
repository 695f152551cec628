// Replacement for the maker's ATSIICore.PnlPressInkWells, written from this program's calls.
using System.Collections.Generic;
using System.Windows.Forms;
using AlraLio.ColorContainer;
using AlraLio.UI.Scalable.Control;

namespace ATSIICore
{
    /// <summary>
    /// The ink wells of the press, top side above and bottom side below (perfecting presses):
    /// each well shows its ink, can be selected, and a click tells which well (and ink) it was.
    /// </summary>
    public class PnlPressInkWells : ScalablePanel
    {
        public delegate void InkWellClickedDelegate(int iInkWellNumber, string strColorName, string strColorGroupName, bool bTop);

        public event InkWellClickedDelegate InkWellClicked;

        private readonly InkWellRow m_rowTop = new InkWellRow();
        private readonly InkWellRow m_rowBottom = new InkWellRow();
        private readonly TableLayoutPanel m_layout = new TableLayoutPanel();

        public PnlPressInkWells()
        {
            m_layout.Dock = DockStyle.Fill;
            m_layout.ColumnCount = 1;
            m_layout.RowCount = 2;
            m_layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            m_layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            m_rowTop.Dock = DockStyle.Fill;
            m_rowBottom.Dock = DockStyle.Fill;
            m_layout.Controls.Add(m_rowTop, 0, 0);
            m_layout.Controls.Add(m_rowBottom, 0, 1);
            Controls.Add(m_layout);
            m_rowTop.InkWellButtonClicked += (iInkWell, ink) => OnInkWellClicked(iInkWell, ink, true);
            m_rowBottom.InkWellButtonClicked += (iInkWell, ink) => OnInkWellClicked(iInkWell, ink, false);
        }

        /// <summary>The wells selected now, top side first.</summary>
        public InkWellInfo[] SelectedInkWells
        {
            get
            {
                List<InkWellInfo> selected = new List<InkWellInfo>();
                foreach (int iInkWell in m_rowTop.GetSelected())
                {
                    selected.Add(new InkWellInfo(iInkWell, true));
                }
                foreach (int iInkWell in m_rowBottom.GetSelected())
                {
                    selected.Add(new InkWellInfo(iInkWell, false));
                }
                return selected.ToArray();
            }
        }

        /// <summary>Shows the inks of both sides (inkDescriptors[i] is well iStart + i; null for an empty well).</summary>
        public void LoadInkWells(int iStartInkWellTop, IColorContainer[] inkDescriptorsTop, int iStartInkWellBottom, IColorContainer[] inkDescriptorsBottom)
        {
            m_rowTop.Load(iStartInkWellTop, inkDescriptorsTop, true);
            m_rowBottom.Load(iStartInkWellBottom, inkDescriptorsBottom, true);
            m_layout.RowStyles[1].Height = inkDescriptorsBottom == null || inkDescriptorsBottom.Length == 0 ? 0f : 50f;
        }

        /// <summary>Shows the inks of a single-sided press.</summary>
        public void LoadInkWells(int iStartInkWellTop, IColorContainer[] inkDescriptorsTop)
        {
            LoadInkWells(iStartInkWellTop, inkDescriptorsTop, 0, null);
        }

        /// <summary>Shows another ink in one well; its caller gives the well's slot, counted from 0 (well 1 is slot 0).</summary>
        public void LoadInkWell(int iInkWellSlot, bool bTop, IColorContainer inkDescriptor)
        {
            Row(bTop).LoadInkWell(iInkWellSlot + 1, inkDescriptor);
        }

        public void SelectInkWell(int iInkWellNumber, bool bTop, bool bSelect)
        {
            Row(bTop).Select(iInkWellNumber, bSelect);
        }

        public void UnSelectAllInkWells()
        {
            m_rowTop.SelectAll(false);
            m_rowBottom.SelectAll(false);
        }

        public void SetEnabledInkWells(bool bIsTop, bool bIsEnabled)
        {
            Row(bIsTop).SetWellsEnabled(bIsEnabled);
        }

        /// <summary>Whether the well's ink comes from PantoneLIVE.</summary>
        public bool IsFromPantoneLive(int iInkWellNumber, bool bTop)
        {
            IColorContainer ink = Row(bTop).GetInk(iInkWellNumber);
            return ink != null && ink.IsRealPantoneLive();
        }

        private InkWellRow Row(bool bTop)
        {
            return bTop ? m_rowTop : m_rowBottom;
        }

        private void OnInkWellClicked(int iInkWellNumber, IColorContainer ink, bool bTop)
        {
            InkWellClickedDelegate clicked = InkWellClicked;
            if (clicked != null)
            {
                clicked(iInkWellNumber, ink == null ? null : ink.GetColorName(), ink == null ? null : ink.GetColorGroupName(), bTop);
            }
        }
    }
}
