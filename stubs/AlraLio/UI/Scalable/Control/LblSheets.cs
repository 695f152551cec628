// Replacement for the maker's AlraLio.UI.Scalable.Control.LblSheets, written from this program's
// calls.
using System.Globalization;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>A scalable label that reads "SHEET current OF maximum" (translated).</summary>
    public class LblSheets : ScalableLabel
    {
        private int m_iCurrentSheet;
        private int m_iMaximumSheet;

        public LblSheets()
        {
            UpdateText();
        }

        public int CurrentSheet
        {
            get { return m_iCurrentSheet; }
            set
            {
                m_iCurrentSheet = value;
                UpdateText();
            }
        }

        public int MaximumSheet
        {
            get { return m_iMaximumSheet; }
            set
            {
                m_iMaximumSheet = value;
                UpdateText();
            }
        }

        private void UpdateText()
        {
            Text = string.Format(CultureInfo.CurrentCulture,
                ResourceBundleAlraLioUI.GetResourceBundleAlraLioUI().GetString("LblSheet.SHEET {0} OF {1}"),
                m_iCurrentSheet, m_iMaximumSheet);
        }
    }
}
