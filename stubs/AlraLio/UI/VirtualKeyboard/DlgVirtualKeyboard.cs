// Part of the replacement for the maker's AlraLio.UI.VirtualKeyboard, written from this program's
// calls: the on-screen keyboard dialog that VirtualKeyboardFactory makes and the editable buttons
// open.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using AlraLio.UI.Scalable;

namespace AlraLio.UI.VirtualKeyboard
{
    /// <summary>
    /// A modal keyboard for a touch screen: a text line, keys that type into it (letters and
    /// digits, or a number pad), backspace, clear, OK and Cancel. The physical keyboard types into
    /// the line too; Enter is OK and Escape is Cancel.
    /// </summary>
    internal sealed class DlgVirtualKeyboard : Form, IDlgVirtualKeyboard
    {
        private const int KEY_SIZE = 56;
        private const int GAP = 6;
        private static readonly string[] LetterRows = { "1234567890", "QWERTYUIOP", "ASDFGHJKL-", "ZXCVBNM_.," };
        private static readonly string[] NumberRows = { "789", "456", "123", "0.-" };

        private readonly bool m_bNumeric;
        private readonly Label m_lblTitle;
        private readonly TextBox m_txtValue;
        private bool m_bShift = true;

        public DlgVirtualKeyboard(bool bNumeric)
        {
            m_bNumeric = bNumeric;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            KeyPreview = true;
            BackColor = Color.FromArgb(196, 204, 210);
            AutoScaleMode = AutoScaleMode.None;

            double factor = Math.Min(ScreenResolution.GetScaleFactorX(), ScreenResolution.GetScaleFactorY());
            int key = Math.Max(32, (int)(KEY_SIZE * factor));
            int gap = Math.Max(3, (int)(GAP * factor));
            Font = ScalableFontFactory.CreateFont(EFontType.Regular, EFontSize.Large, EFontStyle.Bold);

            string[] rows = bNumeric ? NumberRows : LetterRows;
            int columns = bNumeric ? 4 : 11;
            int width = columns * (key + gap) + gap;

            m_lblTitle = new Label { Location = new Point(gap, gap), Size = new Size(width - 2 * gap, key / 2 + gap), AutoEllipsis = true };
            m_txtValue = new TextBox { Location = new Point(gap, m_lblTitle.Bottom + gap), Width = width - 2 * gap };
            Controls.Add(m_lblTitle);
            Controls.Add(m_txtValue);

            int top = m_txtValue.Bottom + gap;
            for (int row = 0; row < rows.Length; row++)
            {
                for (int col = 0; col < rows[row].Length; col++)
                {
                    string text = rows[row][col].ToString();
                    AddKey(text, new Rectangle(gap + col * (key + gap), top + row * (key + gap), key, key), (s, e) => Type(text));
                }
            }
            int sideX = gap + (columns - 1) * (key + gap);
            AddKey("\u232B", new Rectangle(sideX, top, key, key), (s, e) => Backspace());
            AddKey("C", new Rectangle(sideX, top + (key + gap), key, key), (s, e) => m_txtValue.Clear());
            int bottom = top + rows.Length * (key + gap);
            if (!bNumeric)
            {
                AddKey("\u21E7", new Rectangle(sideX, top + 2 * (key + gap), key, key), (s, e) => m_bShift = !m_bShift);
                AddKey(" ", new Rectangle(gap + 2 * (key + gap), bottom, 6 * key + 5 * gap, key), (s, e) => Type(" "));
                bottom += key + gap;
            }
            Button ok = AddKey("OK", new Rectangle(width - 2 * (2 * key + gap) - gap, bottom, 2 * key + gap, key), (s, e) => Accept());
            Button cancel = AddKey("\u2715", new Rectangle(width - (2 * key + gap), bottom, 2 * key + gap - gap, key), (s, e) => Cancel());
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(width, bottom + key + gap);
        }

        /// <summary>Largest number of characters the line takes; 0 for no limit.</summary>
        internal int MaxLength
        {
            set { m_txtValue.MaxLength = value > 0 ? value : 32767; }
        }

        public void SetTitle(string strTitle)
        {
            m_lblTitle.Text = strTitle ?? string.Empty;
            Text = m_lblTitle.Text;
        }

        public void SetValue(string strValue)
        {
            m_txtValue.Text = strValue ?? string.Empty;
            m_txtValue.SelectAll();
        }

        public string GetValue()
        {
            return DialogResult == DialogResult.OK ? m_txtValue.Text : null;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            m_txtValue.Focus();
            m_txtValue.SelectAll();
        }

        private Button AddKey(string text, Rectangle bounds, EventHandler click)
        {
            Button key = new Button
            {
                Text = text,
                Bounds = bounds,
                FlatStyle = FlatStyle.Flat,
                BackColor = Color.White,
                TabStop = false,
            };
            key.Click += click;
            Controls.Add(key);
            return key;
        }

        private void Type(string text)
        {
            if (!m_bNumeric)
            {
                text = m_bShift ? text.ToUpper(CultureInfo.CurrentCulture) : text.ToLower(CultureInfo.CurrentCulture);
            }
            if (m_txtValue.TextLength - m_txtValue.SelectionLength + text.Length > m_txtValue.MaxLength)
            {
                return;
            }
            m_txtValue.SelectedText = text;
            m_txtValue.Focus();
        }

        private void Backspace()
        {
            int start = m_txtValue.SelectionStart;
            if (m_txtValue.SelectionLength > 0)
            {
                m_txtValue.SelectedText = string.Empty;
            }
            else if (start > 0)
            {
                m_txtValue.Text = m_txtValue.Text.Remove(start - 1, 1);
                m_txtValue.SelectionStart = start - 1;
            }
            m_txtValue.Focus();
        }

        private void Accept()
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Cancel()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
