// Replacement for the maker's AlraLio.UI.Scalable.Control.BtnLargeEditBox, written from this program's calls: the large
// edit box button (the sheet memo) of the scanned sheet forms.
using System;
using AlraLio.UI.Scalable.Form;
using AlraLio.Utility;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// A BtnEditBox for a longer text: what the keyboard gives is cut to MaxCharactersAllowed,
    /// and eTextChangedEvent is raised when a click has changed the text (not when code sets it).
    /// </summary>
    public class BtnLargeEditBox : BtnEditBox
    {
        private int m_iMaxCharactersAllowed = 255;

        public event GenericEventHandler eTextChangedEvent;

        public int MaxCharactersAllowed
        {
            get { return m_iMaxCharactersAllowed; }
            set { m_iMaxCharactersAllowed = Math.Max(0, value); }
        }

        protected override void OnClick(EventArgs e)
        {
            string before = Text;
            base.OnClick(e);
            if (Text.Length > m_iMaxCharactersAllowed)
            {
                Text = Text.Substring(0, m_iMaxCharactersAllowed);
            }
            if (Text != before)
            {
                GenericEventHandler handler = eTextChangedEvent;
                if (handler != null)
                {
                    handler();
                }
            }
        }
    }
}
