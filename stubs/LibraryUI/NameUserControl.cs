// Part of the replacement for the maker's LibraryUI library: the name panel UIFactory makes.
using System.Drawing;
using System.Windows.Forms;

namespace LibraryUI
{
    internal class NameUserControl : UserControl, INameUserControl
    {
        private readonly TextBox m_txtName;

        public NameUserControl(string strLongText, string strName, bool bCanCancel, string strFinishText)
        {
            Font = new Font(FontFamily.GenericSansSerif, 10f);
            Padding = new Padding(12);
            Size = new Size(420, 150);

            var label = new Label { Text = strLongText ?? string.Empty, Dock = DockStyle.Top, Height = 40 };
            m_txtName = new TextBox { Text = strName ?? string.Empty, Dock = DockStyle.Top };
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, Height = 40 };

            if (bCanCancel)
            {
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, AutoSize = true };
                cancel.Click += delegate { Close(DialogResult.Cancel); };
                buttons.Controls.Add(cancel);
            }
            var finish = new Button { Text = strFinishText ?? "OK", DialogResult = DialogResult.OK, AutoSize = true };
            finish.Click += delegate { Close(DialogResult.OK); };
            buttons.Controls.Add(finish);

            Controls.Add(buttons);
            Controls.Add(m_txtName);
            Controls.Add(label);
        }

        public string ItemName
        {
            get { return m_txtName.Text.Trim(); }
        }

        private void Close(DialogResult result)
        {
            Form form = FindForm();
            if (form != null)
                form.DialogResult = result;
        }
    }
}
