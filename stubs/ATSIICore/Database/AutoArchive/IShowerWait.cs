// Replacement for the maker's ATSIICore.Database.AutoArchive.IShowerWait, written from this program's calls: the
// shower that runs a long task behind a wait dialog and reports what went wrong.
using System;
using GenericGUI;

namespace ATSIICore.Database.AutoArchive
{
    public interface IShowerWait
    {
        /// <summary>Runs the task while a wait dialog with the message is shown; the argument is handed to the task.</summary>
        void ShowWaitDialog(ILongTask task, object argument, string message);

        void PopupMessageBoxWithTitle(string message, string title);

        void PopupErrorMessageBox(Exception ex);
    }
}
