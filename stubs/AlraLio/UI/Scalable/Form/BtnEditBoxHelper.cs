// Replacement for the maker's AlraLio.UI.Scalable.Form.BtnEditBoxHelper, written from this
// program's calls.
using System.IO;
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Form
{
    public static class BtnEditBoxHelper
    {
        /// <summary>
        /// True when the name can be a file name (not empty, none of the characters a file name may
        /// not hold). Otherwise the user is told so and the box gets the last valid name back.
        /// </summary>
        public static bool CheckForValidName(string strName, BtnEditBox editBox, string strLastValidName)
        {
            if (!string.IsNullOrWhiteSpace(strName) && strName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 &&
                strName.IndexOfAny(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) < 0)
            {
                return true;
            }
            MessageBox.Show(editBox.FindForm(),
                string.Format("\"{0}\" is not a valid name. A name may not be empty or contain \\ / : * ? \" < > |", strName),
                editBox.KeyboardTitle ?? string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            editBox.Text = strLastValidName;
            return false;
        }
    }
}
