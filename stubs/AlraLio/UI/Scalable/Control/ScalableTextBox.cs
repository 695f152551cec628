// Replacement for the maker's AlraLio.UI.Scalable.Control.ScalableTextBox, written from this
// program's calls.
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// A text box in the font named by AlraLioFontType and AlraLioFontSize, scaled with its form;
    /// while IgnoreClick is set the mouse neither focuses it nor moves its caret (a box that only
    /// shows something, such as a colour).
    /// </summary>
    public class ScalableTextBox : TextBox, IScalable
    {
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONDBLCLK = 0x0203;
        private const int WM_RBUTTONDOWN = 0x0204;

        private EFontSize m_eFontSize = EFontSize.Normal;
        private EFontType m_eFontType = EFontType.Regular;
        private bool m_bIgnoreClick = true;

        public ScalableTextBox()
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

        public bool IgnoreClick
        {
            get { return m_bIgnoreClick; }
            set { m_bIgnoreClick = value; }
        }

        void IScalable.Scale()
        {
            ControlScaler.ScaleBounds(this);
            UpdateAlraLioFont();
        }

        protected override void WndProc(ref Message m)
        {
            if (m_bIgnoreClick && (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_LBUTTONDBLCLK || m.Msg == WM_RBUTTONDOWN))
            {
                return;
            }
            base.WndProc(ref m);
        }

        private void UpdateAlraLioFont()
        {
            Font = ScalableFontFactory.CreateFont(m_eFontType, m_eFontSize, EFontStyle.Regular);
        }
    }
}
