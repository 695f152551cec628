// Replacement for the maker's GenericGUI.IErrorShower, written from this program's calls.
using System;

namespace GenericGUI
{
    /// <summary>
    /// What a presenter needs to tell the user about an error or a result.
    /// </summary>
    public interface IErrorShower
    {
        void PopupErrorMessageBox(Exception ex);
        void PopupMessageBoxWithTitle(string strMessage, string strTitle);
    }
}
