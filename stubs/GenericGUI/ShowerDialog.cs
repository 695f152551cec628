// Part of the replacement for the maker's GenericGUI library: the one small dialog the Shower
// builds its prompts from (message, optional picture, text box and check box, and buttons).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GenericGUI
{
    /// <summary>
    /// Lays out a fixed-border dialog as a two-column table: an optional 64-pixel picture beside
    /// the message, then optional text box and check box rows, then a button row. Buttons flow
    /// right to left and are added last first, so they read in the given order. The first accepts;
    /// Cancel, or No when Cancel is absent, cancels. InputText is null without a text box, and
    /// Checked is false without a check box.
    /// </summary>
    internal class ShowerDialog : Form
    {
        private readonly TextBox m_textBox;
        private readonly CheckBox m_checkBox;

        /// <summary>
        /// Builds the dialog. Buttons are given as their results; the first is the accept button,
        /// a Cancel or No button is the cancel button.
        /// </summary>
        public ShowerDialog(string strMessage, string strTitle, Image image, bool bWithTextBox, string strDefaultText,
                            string strCheckBoxText, params DialogResult[] buttons)
        {
            Text = strTitle ?? string.Empty;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AutoScaleMode = AutoScaleMode.Font;
            Font = new Font(FontFamily.GenericSansSerif, 10f);

            var layout = new TableLayoutPanel
            {
                ColumnCount = 2,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Dock = DockStyle.Fill,
                Padding = new Padding(12),
            };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));

            if (image != null)
            {
                var picture = new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.Zoom, Size = new Size(64, 64), Margin = new Padding(0, 0, 12, 0) };
                layout.Controls.Add(picture, 0, 0);
            }

            var label = new Label { Text = strMessage ?? string.Empty, AutoSize = true, MaximumSize = new Size(480, 0), Margin = new Padding(0, 0, 0, 12) };
            layout.Controls.Add(label, 1, 0);

            int row = 1;
            if (bWithTextBox)
            {
                m_textBox = new TextBox { Text = strDefaultText ?? string.Empty, Width = 360 };
                layout.Controls.Add(m_textBox, 1, row++);
            }

            if (strCheckBoxText != null)
            {
                m_checkBox = new CheckBox { Text = strCheckBoxText, AutoSize = true };
                layout.Controls.Add(m_checkBox, 1, row++);
            }

            var buttonPanel = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill, Margin = new Padding(0, 12, 0, 0) };
            for (int i = buttons.Length - 1; i >= 0; i--)
            {
                var button = new Button { Text = ButtonText(buttons[i]), DialogResult = buttons[i], MinimumSize = new Size(88, 30), AutoSize = true };
                buttonPanel.Controls.Add(button);
                if (i == 0)
                    AcceptButton = button;
                if (buttons[i] == DialogResult.Cancel || (buttons[i] == DialogResult.No && Array.IndexOf(buttons, DialogResult.Cancel) < 0))
                    CancelButton = button;
            }
            layout.Controls.Add(buttonPanel, 1, row);

            Controls.Add(layout);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        /// <summary>
        /// The text the user typed.
        /// </summary>
        public string InputText
        {
            get { return m_textBox == null ? null : m_textBox.Text; }
        }

        public bool Checked
        {
            get { return m_checkBox != null && m_checkBox.Checked; }
        }

        private static string ButtonText(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.OK: return "OK";
                case DialogResult.Cancel: return "Cancel";
                case DialogResult.Yes: return "Yes";
                case DialogResult.No: return "No";
                case DialogResult.Retry: return "Retry";
                case DialogResult.Ignore: return "Ignore";
                case DialogResult.Abort: return "Abort";
                default: return result.ToString();
            }
        }
    }
}
