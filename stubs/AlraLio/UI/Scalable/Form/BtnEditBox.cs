// Replacement for the maker's AlraLio.UI.Scalable.Form.BtnEditBox, written from this program's calls.
using System;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.VirtualKeyboard;

namespace AlraLio.UI.Scalable.Form
{
    /// <summary>
    /// A button that holds a text: a click first opens the on-screen keyboard under KeyboardTitle
    /// to edit the text (kept when the keyboard closes with OK), then raises Click with the new
    /// text in place. PasswordChar, when set, is shown instead of each character.
    /// </summary>
    public class BtnEditBox : ScalableButton
    {
        private string m_strText = string.Empty;
        private char m_cPasswordChar;

        public string KeyboardTitle { get; set; }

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
            IDlgVirtualKeyboard keyboard = new VirtualKeyboardFactory().CreateVirtualKeyboard();
            keyboard.SetTitle(KeyboardTitle ?? string.Empty);
            keyboard.SetValue(m_strText);
            if (keyboard.ShowDialog(FindForm()) == DialogResult.OK)
            {
                Text = keyboard.GetValue();
            }
            ((IDisposable)keyboard).Dispose();
            base.OnClick(e);
        }

        private string Masked(string text)
        {
            return m_cPasswordChar == '\0' ? text : new string(m_cPasswordChar, text.Length);
        }
    }
}
