// Replacement for the maker's GenericGUI.Shower, written from this program's calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GenericGUI
{
    /// <summary>
    /// Shows the program's message boxes and prompts over an owner window and returns what the
    /// user chose; also switches the wait cursor. Calls from a worker thread are carried over to
    /// the owner's thread when the owner is a control.
    /// </summary>
    public class Shower : IErrorShower
    {
        private const string ERROR_TITLE = "Error";
        private const string WARNING_TITLE = "Warning";
        private const string DONT_SHOW_AGAIN = "Do not show this message again";

        private readonly IWin32Window m_owner;
        private bool m_bHourglassVisible;

        public Shower()
            : this((IWin32Window)null)
        {
        }

        public Shower(IWin32Window owner)
        {
            m_owner = owner;
        }

        internal IWin32Window Owner
        {
            get { return m_owner; }
        }

        /// <summary>
        /// True while the wait cursor is shown.
        /// </summary>
        public virtual bool HourglassVisible
        {
            get { return m_bHourglassVisible; }
            set
            {
                m_bHourglassVisible = value;
                OnOwnerThread(delegate
                {
                    Cursor.Current = value ? Cursors.WaitCursor : Cursors.Default;
                    var control = m_owner as Control;
                    if (control != null && !control.IsDisposed)
                        control.UseWaitCursor = value;
                });
            }
        }

        #region Message boxes

        public virtual void PopupErrorMessageBox(Exception ex)
        {
            if (ex == null)
                throw new ArgumentNullException("ex");
            PopupErrorMessageBox(ex.Message, ex.InnerException == null ? string.Empty : ex.InnerException.Message);
        }

        /// <summary>
        /// An error box with the error and, below it, its detail (left out when empty).
        /// </summary>
        public virtual void PopupErrorMessageBox(string strErrorText, string strErrorDetail)
        {
            Show(m_owner, JoinText(strErrorText, strErrorDetail), ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The same error box over another window than the shower's own (the window in front when
        /// the error happened).
        /// </summary>
        public virtual void PopupErrorMessageBox(string strErrorText, string strErrorDetail, IWin32Window owner)
        {
            Show(owner ?? m_owner, JoinText(strErrorText, strErrorDetail), ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows the error box without waiting for the user to close it.
        /// </summary>
        public virtual void PopupErrorMessageBoxAsync(Exception ex)
        {
            if (ex == null)
                throw new ArgumentNullException("ex");
            var control = m_owner as Control;
            if (control != null && control.IsHandleCreated && !control.IsDisposed)
                control.BeginInvoke((MethodInvoker)delegate { PopupErrorMessageBox(ex); });
            else
                System.Threading.ThreadPool.QueueUserWorkItem(delegate { PopupErrorMessageBoxNoOwner(ex.Message, string.Empty); });
        }

        /// <summary>
        /// An error box that belongs to no window (for code that has none at hand).
        /// </summary>
        public static void PopupErrorMessageBoxNoOwner(string strErrorText, string strErrorDetail)
        {
            MessageBox.Show(JoinText(strErrorText, strErrorDetail), ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public virtual void PopupMessageBox(string strMessage)
        {
            Show(m_owner, strMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// A message box with a title that belongs to no window.
        /// </summary>
        public static void PopupMessageBox(string strMessage, string strTitle)
        {
            MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public virtual void PopupMessageBoxWithTitle(string strMessage, string strTitle)
        {
            Show(m_owner, strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public virtual void PopupMessageBoxWithImage(string strMessage, string strTitle, Image image)
        {
            ShowDialogOnOwnerThread(delegate { return new ShowerDialog(strMessage, strTitle, image, false, null, null, DialogResult.OK); });
        }

        /// <summary>
        /// A warning the user may accept (OK) or refuse (Cancel), with a box to tick so it is not
        /// shown again; bSuppress comes back true when the box was ticked.
        /// </summary>
        public virtual bool PopupWarningMessageBoxWithTitle(string strMessage, string strTitle, ref bool bSuppress)
        {
            bool bChecked = false;
            DialogResult result = ShowDialogOnOwnerThread(delegate
            {
                var dialog = new ShowerDialog(strMessage, strTitle ?? WARNING_TITLE, SystemIcons.Warning.ToBitmap(), false, null,
                                              DONT_SHOW_AGAIN, DialogResult.OK, DialogResult.Cancel);
                dialog.FormClosed += delegate { bChecked = dialog.Checked; };
                return dialog;
            });
            bSuppress = bChecked;
            return result == DialogResult.OK;
        }

        public virtual bool PopupYesNoMessageBox(string strMessage, string strTitle)
        {
            return Show(m_owner, strMessage, strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// A yes/no question; with bWarning it is asked as a warning (the question follows a
        /// warning about what the user is about to do).
        /// </summary>
        public virtual bool PopupYesNoMessageBox(string strMessage, string strTitle, bool bWarning)
        {
            return Show(m_owner, strMessage, strTitle, MessageBoxButtons.YesNo,
                        bWarning ? MessageBoxIcon.Warning : MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public virtual DialogResult PopupYesNoCancelMessageBox(string strMessage, string strTitle)
        {
            return Show(m_owner, strMessage, strTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        public virtual bool PopupOkCancelMessageBoxWithTitle(string strMessage, string strTitle)
        {
            return Show(m_owner, strMessage, strTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK;
        }

        #endregion

        #region Prompts

        /// <summary>
        /// Asks for a line of text; returns what was typed, or null when the user cancelled.
        /// </summary>
        public virtual string PopupInputDialog(string strTitle, string strDefaultValue)
        {
            return AskForText(strTitle, strDefaultValue);
        }

        /// <summary>
        /// The text entry of the press-side touch screen: asks for a line of text and returns it,
        /// or null when the user cancelled.
        /// </summary>
        public virtual string PopupVirtualKeyboard(string strTitle, string strDefaultValue)
        {
            return AskForText(strTitle, strDefaultValue);
        }

        private string AskForText(string strTitle, string strDefaultValue)
        {
            string text = null;
            DialogResult result = ShowDialogOnOwnerThread(delegate
            {
                var dialog = new ShowerDialog(strTitle, strTitle, null, true, strDefaultValue, null, DialogResult.OK, DialogResult.Cancel);
                dialog.FormClosed += delegate { text = dialog.InputText; };
                return dialog;
            });
            return result == DialogResult.OK ? text : null;
        }

        #endregion

        #region Dialogs the caller keeps

        /// <summary>
        /// Builds (but does not show) an OK/Cancel prompt, so it can be shown with
        /// PopupDialogAndBlock and closed from elsewhere with CloseDialog.
        /// </summary>
        public virtual Form CreateOkCancelMessageBoxWithTitle(string strMessage, string strTitle)
        {
            return new ShowerDialog(strMessage, strTitle, null, false, null, null, DialogResult.OK, DialogResult.Cancel);
        }

        /// <summary>
        /// Shows the dialog modally over the owner and returns how it was closed.
        /// </summary>
        public virtual DialogResult PopupDialogAndBlock(Form dialog)
        {
            return ShowDialogOnOwnerThread(delegate { return dialog; }, false);
        }

        public virtual bool IsDialogVisible(Form dialog)
        {
            return dialog != null && !dialog.IsDisposed && dialog.Visible;
        }

        /// <summary>
        /// Closes a dialog shown with PopupDialogAndBlock, which then returns result. May be called
        /// from any thread.
        /// </summary>
        public virtual void CloseDialog(Form dialog, DialogResult result)
        {
            if (dialog == null || dialog.IsDisposed)
                return;
            MethodInvoker close = delegate
            {
                dialog.DialogResult = result;
                dialog.Close();
            };
            if (dialog.IsHandleCreated && dialog.InvokeRequired)
                dialog.BeginInvoke(close);
            else
                close();
        }

        /// <summary>
        /// Shows a dialog modally (over parent when given) and returns how it was closed; a dialog
        /// that is disposed while shown (as wait dialogs are) counts as cancelled. Called from a
        /// worker thread (the job reload's wait box), it is shown on the thread of the parent, else
        /// of the program's first window: under Mono a modal loop on a second thread disables the
        /// program's windows from there and races with the program's thread over their painting
        /// (Hwnd.AddInvalidArea throws), and the loop that throws leaves them disabled.
        /// </summary>
        public static DialogResult ShowSafeDlg(Form dialog, IWin32Window parent)
        {
            if (dialog == null)
                throw new ArgumentNullException("dialog");
            Control uiControl = parent as Control ?? FirstProgramWindow();
            if (uiControl != null && uiControl.IsHandleCreated && !uiControl.IsDisposed && uiControl.InvokeRequired)
                return (DialogResult)uiControl.Invoke(new Func<DialogResult>(() => ShowSafeDlg(dialog, parent)));
            try
            {
                if (dialog.IsDisposed)
                    return DialogResult.Cancel;
                return parent == null ? dialog.ShowDialog() : dialog.ShowDialog(parent);
            }
            catch (ObjectDisposedException)
            {
                return DialogResult.Cancel;
            }
        }

        public static DialogResult ShowSafeDlg(Form dialog)
        {
            return ShowSafeDlg(dialog, null);
        }

        private static Form FirstProgramWindow()
        {
            // Mono adds and removes open forms under this lock.
            lock (Application.OpenForms)
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.IsHandleCreated && !form.IsDisposed)
                        return form;
                }
            }
            return null;
        }

        #endregion

        #region Helpers

        private static string JoinText(string strText, string strDetail)
        {
            if (string.IsNullOrEmpty(strDetail))
                return strText ?? string.Empty;
            return string.Format("{0}{1}{1}{2}", strText, Environment.NewLine, strDetail);
        }

        private DialogResult Show(IWin32Window owner, string strMessage, string strTitle, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            DialogResult result = DialogResult.None;
            OnOwnerThread(delegate
            {
                result = OwnerUsable(owner)
                    ? MessageBox.Show(owner, strMessage ?? string.Empty, strTitle ?? string.Empty, buttons, icon)
                    : MessageBox.Show(strMessage ?? string.Empty, strTitle ?? string.Empty, buttons, icon);
            });
            return result;
        }

        private DialogResult ShowDialogOnOwnerThread(Func<Form> createDialog, bool bDispose = true)
        {
            DialogResult result = DialogResult.None;
            OnOwnerThread(delegate
            {
                Form dialog = createDialog();
                try
                {
                    result = ShowSafeDlg(dialog, OwnerUsable(m_owner) ? m_owner : null);
                }
                finally
                {
                    if (bDispose)
                        dialog.Dispose();
                }
            });
            return result;
        }

        internal static bool OwnerUsable(IWin32Window owner)
        {
            var control = owner as Control;
            return owner != null && (control == null || (!control.IsDisposed && control.IsHandleCreated));
        }

        /// <summary>
        /// Runs the action on the owner's thread when the owner is a control created on another
        /// thread; otherwise here.
        /// </summary>
        private void OnOwnerThread(MethodInvoker action)
        {
            var control = m_owner as Control;
            if (control != null && control.IsHandleCreated && !control.IsDisposed && control.InvokeRequired)
                control.Invoke(action);
            else
                action();
        }

        #endregion
    }
}
