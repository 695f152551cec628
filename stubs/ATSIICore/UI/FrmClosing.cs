// Replacement for the maker's ATSIICore.UI.FrmClosing, written from this program's calls: the window shown while the
// program shuts down.
using System.Drawing;
using System.Windows.Forms;

namespace ATSIICore.UI
{
    public class FrmClosing : Form
    {
        public FrmClosing()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.FromArgb(51, 51, 51);
            ClientSize = new Size(420, 120);
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                ForeColor = Color.White,
                Font = new Font(FontFamily.GenericSansSerif, 14f),
                Text = AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Exit Application")
            });
        }
    }
}
