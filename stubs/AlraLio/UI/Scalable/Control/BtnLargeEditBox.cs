// Replacement for the maker's AlraLio.UI.Scalable.Control.BtnLargeEditBox, written from this program's calls: a
// large button that holds a text (the memo of a scanned sheet) and edits it on the on-screen keyboard.
using System;
using System.Windows.Forms;
using AlraLio.UI.VirtualKeyboard;
using AlraLio.Utility;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// A click opens the on-screen keyboard on the text, limited to MaxCharactersAllowed
    /// characters; when the keyboard closes with OK and the text changed, the new text is kept and
    /// eTextChangedEvent is raised. PasswordChar, when set, is shown instead of each character.
    /// </summary>
    public class BtnLargeEditBox : ScalableButton
    {
        private string m_strText = string.Empty;
        private char m_cPasswordChar;

        /// <summary>Raised after the user changed the text on the keyboard.</summary>
        public event GenericEventHandler eTextChangedEvent;

        /// <summary>Most characters the text may have; 0 for no limit.</summary>
        public int MaxCharactersAllowed { get; set; }

        public char PasswordChar
        {
            get { return m_cPasswordChar; }
            set
            {
                m_cPasswordChar = value;
                base.Text = Masked(m_strText);
            }
        }

        public override string Text
        {
            get { return m_strText; }
            set
            {
                m_strText = value ?? string.Empty;
                base.Text = Masked(m_strText);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (!Enabled || InActive)
            {
                return;
            }
            IDlgVirtualKeyboard keyboard = new VirtualKeyboardFactory().CreateVirtualKeyboard();
            DlgVirtualKeyboard dialog = keyboard as DlgVirtualKeyboard;
            if (dialog != null)
            {
                dialog.MaxLength = MaxCharactersAllowed;
            }
            keyboard.SetTitle(string.Empty);
            keyboard.SetValue(m_strText);
            bool accepted = keyboard.ShowDialog(FindForm()) == DialogResult.OK;
            string value = keyboard.GetValue() ?? string.Empty;
            ((IDisposable)keyboard).Dispose();
            if (!accepted || value == m_strText)
            {
                return;
            }
            if (MaxCharactersAllowed > 0 && value.Length > MaxCharactersAllowed)
            {
                value = value.Substring(0, MaxCharactersAllowed);
            }
            Text = value;
            GenericEventHandlerHelper.FireEvent(eTextChangedEvent);
        }

        private string Masked(string text)
        {
            return m_cPasswordChar == '\0' ? text : new string(m_cPasswordChar, text.Length);
        }
    }
}
