// Replacement for the maker's AlraLio.ATSII.UI.DlgNumericKeyPad, written from this program's calls.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace AlraLio.ATSII.UI
{
    /// <summary>
    /// An on-screen number pad for touch screens: digits, a decimal point, back space and clear,
    /// then Enter (which reports the number and closes) or Cancel. It opens showing the value
    /// given; the keyboard works as well.
    /// </summary>
    public class DlgNumericKeyPad : Form
    {
        private const int KEY_SIZE = 64;
        private const int GAP = 6;

        private readonly TextBox m_display;

        /// <summary>Enter was pressed on a number.</summary>
        public event Action<float> EnterButtonClicked;

        public DlgNumericKeyPad(float initialValue)
        {
            Text = string.Empty;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            KeyPreview = true;

            m_display = new TextBox
            {
                Text = initialValue.ToString(CultureInfo.CurrentCulture),
                ReadOnly = true,
                TextAlign = HorizontalAlignment.Right,
                Font = new Font(FontFamily.GenericSansSerif, 20f),
                Location = new Point(GAP, GAP),
                Width = 3 * KEY_SIZE + 2 * GAP,
            };
            Controls.Add(m_display);

            string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string[] keys = { "7", "8", "9", "4", "5", "6", "1", "2", "3", decimalSeparator, "0", "\u2190" };
            int top = m_display.Bottom + GAP;
            for (int i = 0; i < keys.Length; i++)
            {
                AddKey(keys[i], GAP + (i % 3) * (KEY_SIZE + GAP), top + (i / 3) * (KEY_SIZE + GAP), OnKey);
            }
            int bottom = top + 4 * (KEY_SIZE + GAP);
            AddKey("C", GAP, bottom, (sender, e) => m_display.Text = string.Empty);
            Button enter = AddKey("Enter", GAP + KEY_SIZE + GAP, bottom, OnEnter);
            Button cancel = AddKey("Cancel", GAP + 2 * (KEY_SIZE + GAP), bottom, (sender, e) => Close());
            enter.DialogResult = DialogResult.None;
            cancel.DialogResult = DialogResult.Cancel;
            AcceptButton = enter;
            CancelButton = cancel;
            ClientSize = new Size(3 * KEY_SIZE + 4 * GAP, bottom + KEY_SIZE + GAP);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (char.IsDigit(e.KeyChar) || CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.IndexOf(e.KeyChar) >= 0)
            {
                Append(e.KeyChar.ToString());
                e.Handled = true;
            }
            else if (e.KeyChar == '\b')
            {
                BackSpace();
                e.Handled = true;
            }
        }

        private Button AddKey(string text, int x, int y, EventHandler onClick)
        {
            Button key = new Button
            {
                Text = text,
                Location = new Point(x, y),
                Size = new Size(KEY_SIZE, KEY_SIZE),
                Font = new Font(FontFamily.GenericSansSerif, text.Length > 1 ? 10f : 18f),
                TabStop = false,
            };
            key.Click += onClick;
            Controls.Add(key);
            return key;
        }

        private void OnKey(object sender, EventArgs e)
        {
            string text = ((Button)sender).Text;
            if (text == "\u2190")
            {
                BackSpace();
            }
            else
            {
                Append(text);
            }
        }

        private void Append(string text)
        {
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (text == separator && m_display.Text.Contains(separator))
            {
                return;
            }
            m_display.Text += text;
        }

        private void BackSpace()
        {
            if (m_display.Text.Length > 0)
            {
                m_display.Text = m_display.Text.Substring(0, m_display.Text.Length - 1);
            }
        }

        private void OnEnter(object sender, EventArgs e)
        {
            float value;
            if (!float.TryParse(m_display.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                m_display.Text = string.Empty;
                return;
            }
            Action<float> handler = EnterButtonClicked;
            if (handler != null)
            {
                handler(value);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
