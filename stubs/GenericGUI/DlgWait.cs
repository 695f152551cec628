// Replacement for the maker's GenericGUI.DlgWait, written from this program's calls.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace GenericGUI
{
    /// <summary>
    /// The "please wait" dialog: a title and a progress bar that the caller advances (usually from
    /// a timer) until the work is done and the dialog is closed or disposed. Both may be done from
    /// any thread.
    /// </summary>
    public class DlgWait : Form
    {
        private readonly Label m_lblTitle;
        private readonly ProgressBar m_progressBar;

        private volatile Thread m_thread = Thread.CurrentThread;
        private volatile bool m_ended;

        public DlgWait()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 100);
            Font = new Font(FontFamily.GenericSansSerif, 10f);

            m_lblTitle = new Label { Dock = DockStyle.Top, Height = 44, TextAlign = ContentAlignment.MiddleCenter };
            m_progressBar = new ProgressBar { Dock = DockStyle.Bottom, Height = 24, Minimum = 0, Maximum = 100, Step = 2 };
            Controls.Add(m_progressBar);
            Controls.Add(m_lblTitle);
        }

        /// <summary>
        /// The text shown above the progress bar (and as the window title).
        /// </summary>
        public string TitleText
        {
            get { return m_lblTitle.Text; }
            set
            {
                m_lblTitle.Text = value;
                Text = value;
            }
        }

        /// <summary>
        /// Moves the bar one step on; past the end it starts again, as the length of the work is
        /// not known.
        /// </summary>
        public void IncrementProgressBar()
        {
            // Before it shows there is no bar to move.
            if (IsDisposed || !IsHandleCreated)
                return;
            if (Thread.CurrentThread != m_thread)
            {
                BeginInvoke((MethodInvoker)IncrementProgressBar);
                return;
            }
            if (m_progressBar.Value >= m_progressBar.Maximum)
                m_progressBar.Value = m_progressBar.Minimum;
            m_progressBar.PerformStep();
        }

        /// <summary>
        /// The dialog's own thread is the one that made it until a thread makes its window to show
        /// it (a worker's wait box is shown on the program's thread).
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            m_thread = Thread.CurrentThread;
            base.OnHandleCreated(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (m_ended)
                Close();
        }

        /// <summary>
        /// Mono drops the close of a form that is disabled, as a box is while a dialog shown over
        /// it (from its loop) runs: ended meanwhile, the box closes when that dialog ends and
        /// enables it again, as Windows ends the box's loop then.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (m_ended && Enabled && Modal)
                Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Callers dispose the dialog from their timer thread to end it; that is carried over
            // to the dialog's own thread: one shown modally is closed there, so its ShowDialog ends
            // as usual and enables again the windows it disabled; one not shown yet closes as it
            // shows (disposed then, its ShowDialog left the windows it had disabled disabled).
            // The end is noted first, so one whose window is being made meanwhile closes as it shows.
            if (disposing && !IsDisposed && Thread.CurrentThread != m_thread)
            {
                m_ended = true;
                if (IsHandleCreated)
                    BeginInvoke(Modal ? (MethodInvoker)Close : Dispose);
                return;
            }
            base.Dispose(disposing);
        }
    }
}
