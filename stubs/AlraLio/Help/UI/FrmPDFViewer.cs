// Replacement for the maker's AlraLio.Help.UI.FrmPDFViewer, written from this program's calls.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace AlraLio.Help.UI
{
    /// <summary>
    /// Shows a PDF report: a dialog naming the file, whose Open button hands it to the system's
    /// PDF viewer (no PDF renderer is built in).
    /// </summary>
    public class FrmPDFViewer : Form
    {
        private readonly string m_pdfPath;

        public FrmPDFViewer(string pdfPath)
        {
            m_pdfPath = pdfPath;
            Text = "PDF";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(480, 110);

            Label label = new Label { Text = pdfPath, AutoEllipsis = true, Location = new Point(12, 12), Size = new Size(456, 40) };
            Button open = new Button { Text = "Open", Location = new Point(292, 68), Size = new Size(85, 28) };
            Button close = new Button { Text = "Close", DialogResult = DialogResult.OK, Location = new Point(383, 68), Size = new Size(85, 28) };
            open.Click += OnOpen;
            Controls.AddRange(new Control[] { label, open, close });
            AcceptButton = close;
            CancelButton = close;
        }

        private void OnOpen(object sender, EventArgs e)
        {
            try
            {
                Process.Start(new ProcessStartInfo(m_pdfPath) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
