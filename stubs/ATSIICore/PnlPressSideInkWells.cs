// Replacement for the maker's ATSIICore.PnlPressSideInkWells, written from this program's calls.
using System.Windows.Forms;
using AlraLio.ColorContainer;
using AlraLio.UI.Scalable.Control;

namespace ATSIICore
{
    /// <summary>
    /// The ink wells of one side of the press. A click on a well that can be picked tells which
    /// well it was (InkWellClicked, InkWellClickedWithNoSelection); the panel does not change its
    /// selection by itself, its owner selects wells.
    /// </summary>
    public class PnlPressSideInkWells : ScalablePanel
    {
        public delegate void InkWellClickedDelegate(int iInkWellNumber, string strColorName, string strColorGroupName);
        public delegate void InkWellClickedWithNoSelectionDelegate(int iInkWellNumber, string strColorName, string strColorGroupName);

        public event InkWellClickedDelegate InkWellClicked;
        public event InkWellClickedWithNoSelectionDelegate InkWellClickedWithNoSelection;

        private readonly InkWellRow m_row = new InkWellRow();

        public PnlPressSideInkWells()
        {
            m_row.Dock = DockStyle.Fill;
            Controls.Add(m_row);
            m_row.InkWellButtonClicked += OnInkWellClicked;
        }

        /// <summary>Shows the inks (inkDescriptors[i] is well iStartInkWell + i; null for an empty well).</summary>
        public void LoadInkWells(IColorContainer[] inkDescriptors, int iStartInkWell)
        {
            LoadInkWells(inkDescriptors, iStartInkWell, true);
        }

        /// <param name="inkDescriptors">The inks, from the first well on.</param>
        /// <param name="iStartInkWell">The number of the first well.</param>
        /// <param name="bShowInkNames">Whether the wells show their ink's name under the number.</param>
        public void LoadInkWells(IColorContainer[] inkDescriptors, int iStartInkWell, bool bShowInkNames)
        {
            m_row.Load(iStartInkWell, inkDescriptors, bShowInkNames);
        }

        public void SelectInkWell(int iInkWellNumber, bool bSelected)
        {
            m_row.Select(iInkWellNumber, bSelected);
        }

        public void SelectAllInkWells(bool bSelect)
        {
            m_row.SelectAll(bSelect);
        }

        public void UnSelectAllInkWells()
        {
            m_row.SelectAll(false);
        }

        public bool IsInkWellSelected(int iInkWellNumber)
        {
            return m_row.IsSelected(iInkWellNumber);
        }

        /// <summary>Whether one well can be picked (and show as selected).</summary>
        public void AllowInkWellToBeSelected(int iInkWellNumber, bool bAllowed)
        {
            m_row.SetSelectable(iInkWellNumber, bAllowed);
        }

        /// <summary>Whether the wells may show a selection.</summary>
        public void AllowInkWellsToBeSelected(bool bAllowed)
        {
            m_row.SetSelectionAllowed(bAllowed);
        }

        private void OnInkWellClicked(int iInkWellNumber, IColorContainer ink)
        {
            string strColorName = ink == null ? null : ink.GetColorName();
            string strColorGroupName = ink == null ? null : ink.GetColorGroupName();
            InkWellClickedDelegate clicked = InkWellClicked;
            if (clicked != null)
            {
                clicked(iInkWellNumber, strColorName, strColorGroupName);
            }
            InkWellClickedWithNoSelectionDelegate clickedNoSelection = InkWellClickedWithNoSelection;
            if (clickedNoSelection != null)
            {
                clickedNoSelection(iInkWellNumber, strColorName, strColorGroupName);
            }
        }
    }
}
