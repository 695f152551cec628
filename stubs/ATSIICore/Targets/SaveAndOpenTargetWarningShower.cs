// Replacement for the maker's ATSIICore.Targets.SaveAndOpenTargetWarningShower, written from this program's calls.
using System.Drawing;
using System.Windows.Forms;
using ATSIICore.Jobs.Exceptions;

namespace ATSIICore.Targets
{
    /// <summary>
    /// Warns, before press, ink or sheet settings are saved, that saving resets targets or removes
    /// sheets, and asks whether to save, save and go on to the targets, or close without saving.
    /// </summary>
    public class SaveAndOpenTargetWarningShower
    {
        private readonly IWin32Window m_owner;

        public SaveAndOpenTargetWarningShower(IWin32Window owner)
        {
            m_owner = owner;
        }

        /// <summary>
        /// Shows the wait cursor over the owner while true.
        /// </summary>
        public virtual bool HourglassVisible
        {
            set
            {
                Cursor.Current = value ? Cursors.WaitCursor : Cursors.Default;
                var control = m_owner as Control;
                if (control != null && !control.IsDisposed)
                {
                    control.UseWaitCursor = value;
                }
            }
        }

        public virtual DialogResultWarning PopUpPressAndInkWarningBox(string strMessage, string strTitle)
        {
            using (var form = new Form())
            {
                form.Text = strTitle;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = m_owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(460, 170);

                var label = new Label { Text = strMessage, Location = new Point(12, 12), Size = new Size(436, 100) };
                var save = new Button { Text = "Save", DialogResult = DialogResult.OK, Location = new Point(12, 128), Size = new Size(130, 30) };
                var saveAndTargets = new Button { Text = "Save and edit targets", DialogResult = DialogResult.Retry, Location = new Point(165, 128), Size = new Size(130, 30) };
                var dontSave = new Button { Text = "Don't save", DialogResult = DialogResult.Cancel, Location = new Point(318, 128), Size = new Size(130, 30) };
                form.Controls.AddRange(new Control[] { label, save, saveAndTargets, dontSave });
                form.AcceptButton = save;
                form.CancelButton = dontSave;

                switch (form.ShowDialog(m_owner))
                {
                    case DialogResult.OK:
                        return DialogResultWarning.Ok;
                    case DialogResult.Retry:
                        return DialogResultWarning.Retry;
                    default:
                        return DialogResultWarning.Cancel;
                }
            }
        }
    }
}
