using System.Collections;
using System.Windows.Forms;
using ATSIICore;
using GenericGUI;
using LibraryUI;

namespace ATSII.SaveToLibrary
{
    /// <summary>
    /// Asks for the name of an item to save in a dialog holding the name control, until the name
    /// entered is good or the user cancels. A bad name is explained (already in the library, or
    /// invalid) and the dialog is shown again with the name as entered.
    /// </summary>
    public class GoodItemNameInformationShower : IGoodItemNameInformationShower
    {
        private readonly IGoodItemNameInfoModel _goodItemNameModel;
        private readonly Shower _shower;

        public GoodItemNameInformationShower(IGoodItemNameInfoModel goodItemNameModel, Shower shower)
        {
            _goodItemNameModel = goodItemNameModel;
            _shower = shower;
        }

        /// <summary>
        /// True when a good name was entered (control.ItemName), false when the user cancelled.
        /// </summary>
        public bool Show(INameUserControl control)
        {
            while (ShowNameDialog((Control)control) == DialogResult.OK)
            {
                string itemName = control.ItemName;
                if (!_goodItemNameModel.IsInvalidItemName(itemName))
                {
                    return true;
                }

                var resourceBundle = ResourceBundlePressTool.GetResourceBundlePressTool();
                string message = _goodItemNameModel.IsItemInLibrary(itemName)
                    ? string.Format(resourceBundle.GetString("{0} [{1}] is already in the library. Please enter a different name."),
                                    _goodItemNameModel.GetItemTypeName(), itemName.Trim())
                    : resourceBundle.GetString("Invalid Name");
                _shower.PopupMessageBoxWithTitle(message, resourceBundle.GetString("Invalid Name"));
            }
            return false;
        }

        /// <summary>
        /// The index of the first name in the list that is the item name, ignoring case and the
        /// spaces around either; -1 when there is none (or no list).
        /// </summary>
        public static int GetIndexOfNameInListOfItems(string itemName, ArrayList names)
        {
            if (itemName == null || names == null)
            {
                return -1;
            }

            string trimmedName = itemName.Trim();
            for (int index = 0; index < names.Count; index++)
            {
                string name = names[index] as string;
                if (name != null && string.Compare(name.Trim(), trimmedName, true) == 0)
                {
                    return index;
                }
            }
            return -1;
        }

        /// <summary>
        /// The control is taken out of the dialog again when it closes, so it can be shown once
        /// more.
        /// </summary>
        private DialogResult ShowNameDialog(Control control)
        {
            using (Form dialog = new Form())
            {
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.ShowInTaskbar = false;
                dialog.MinimizeBox = false;
                dialog.MaximizeBox = false;
                dialog.Text = _goodItemNameModel.GetItemTypeName();
                dialog.ClientSize = control.Size;
                control.Dock = DockStyle.Fill;
                dialog.Controls.Add(control);
                try
                {
                    return _shower.PopupDialogAndBlock(dialog);
                }
                finally
                {
                    dialog.Controls.Remove(control);
                }
            }
        }
    }
}
