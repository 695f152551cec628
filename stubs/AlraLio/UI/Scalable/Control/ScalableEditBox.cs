// Replacement for the maker's AlraLio.UI.Scalable.Control.ScalableEditBox, written from this
// program's calls.
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// A text box in the font named by AlraLioFontType/Size/Style, scaled with its form from the
    /// design size to the screen (ScreenResolution).
    /// </summary>
    public class ScalableEditBox : TextBox, IScalable
    {
        private EFontSize m_eFontSize = EFontSize.Normal;
        private EFontType m_eFontType = EFontType.Regular;
        private EFontStyle m_eFontStyle = EFontStyle.Regular;

        public ScalableEditBox()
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

        public EFontStyle AlraLioFontStyle
        {
            get { return m_eFontStyle; }
            set
            {
                m_eFontStyle = value;
                UpdateAlraLioFont();
            }
        }

        void IScalable.Scale()
        {
            ControlScaler.ScaleBounds(this);
            UpdateAlraLioFont();
        }

        private void UpdateAlraLioFont()
        {
            Font = ScalableFontFactory.CreateFont(m_eFontType, m_eFontSize, m_eFontStyle);
        }
    }
}
