// Replacement for the maker's LibraryUI.UIFactory, written from this program's calls.
namespace LibraryUI
{
    /// <summary>
    /// Makes the panels of the library dialogs.
    /// </summary>
    public class UIFactory
    {
        /// <summary>
        /// A panel showing strLongText above a box holding strName, with a button labelled
        /// strFinishText that accepts the name and, when bCanCancel, a Cancel button.
        /// </summary>
        public virtual INameUserControl CreateNameUserControl(string strLongText, string strName, bool bCanCancel, string strFinishText)
        {
            return new NameUserControl(strLongText, strName, bCanCancel, strFinishText);
        }
    }
}
