// Replacement for the maker's AlraLio.UI.Scalable.Control.ScalableGroupBox, written from this
// program's calls.
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// A group box whose caption is in the font named by AlraLioFontType and AlraLioFontSize;
    /// scaled with its form, children included.
    /// </summary>
    public class ScalableGroupBox : GroupBox, IScalable
    {
        private EFontSize m_eFontSize = EFontSize.Normal;
        private EFontType m_eFontType = EFontType.Regular;

        public ScalableGroupBox()
        {
            UpdateAlraLioFont();
        }

        public EFontSize AlraLioFontSize
        {
            get { return m_eFontSize; }
            set
            {
                m_eFontSize = value;
                UpdateAlraLioFont();
            }
        }

        public EFontType AlraLioFontType
        {
            get { return m_eFontType; }
            set
            {
                m_eFontType = value;
                UpdateAlraLioFont();
            }
        }

        void IScalable.Scale()
        {
            ControlScaler.ScaleBounds(this);
            UpdateAlraLioFont();
            ControlScaler.ScaleChildren(this);
        }

        private void UpdateAlraLioFont()
        {
            Font = ScalableFontFactory.CreateFont(m_eFontType, m_eFontSize, EFontStyle.Regular);
        }
    }
}
