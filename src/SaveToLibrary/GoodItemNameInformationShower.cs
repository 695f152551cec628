using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ATSIICore;
using GenericGUI;
using LibraryUI;

namespace ATSII.SaveToLibrary
{
    /// <summary>
    /// Asks the user for the name of an item to save in a library: the name panel is shown in a
    /// dialog until the user cancels or enters a name the model accepts; a name that is refused is
    /// explained (already in the library, or not a valid name) and asked for again.
    /// </summary>
    public class GoodItemNameInformationShower : IGoodItemNameInformationShower
    {
        private readonly IGoodItemNameInfoModel _model;
        private readonly Shower _shower;

        public GoodItemNameInformationShower(IGoodItemNameInfoModel model, Shower shower)
        {
            _model = model;
            _shower = shower;
        }

        /// <summary>
        /// True when the user entered a good name (read from control.ItemName), false when the user
        /// cancelled.
        /// </summary>
        public bool Show(INameUserControl control)
        {
            Control panel = (Control)control;
            using (Form dialog = new Form())
            {
                dialog.Text = _model.GetItemTypeName();
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.MinimizeBox = false;
                dialog.MaximizeBox = false;
                dialog.ShowInTaskbar = false;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.ClientSize = panel.Size.IsEmpty ? new Size(420, 150) : panel.Size;
                panel.Dock = DockStyle.Fill;
                dialog.Controls.Add(panel);
                try
                {
                    while (_shower.PopupDialogAndBlock(dialog) == DialogResult.OK)
                    {
                        string itemName = control.ItemName;
                        if (!_model.IsInvalidItemName(itemName))
                        {
                            return true;
                        }
                        ShowWhyNameIsRefused(itemName);
                    }
                    return false;
                }
                finally
                {
                    // The panel belongs to the caller, which reads the name from it afterwards.
                    dialog.Controls.Remove(panel);
                }
            }
        }

        /// <summary>
        /// The index of the name in the list, compared without the surrounding blanks and without
        /// regard to case; -1 when the list does not hold it.
        /// </summary>
        public static int GetIndexOfNameInListOfItems(string itemName, IList items)
        {
            if (itemName == null || items == null)
            {
                return -1;
            }
            string name = itemName.Trim();
            for (int i = 0; i < items.Count; i++)
            {
                string item = items[i] as string;
                if (item != null && string.Equals(item.Trim(), name, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        private void ShowWhyNameIsRefused(string itemName)
        {
            var resourceBundle = ResourceBundlePressTool.GetResourceBundlePressTool();
            string itemTypeName = _model.GetItemTypeName();
            string message;
            if (string.IsNullOrEmpty(itemName))
            {
                message = string.Format(resourceBundle.GetString("Please enter a name for the {0}."), itemTypeName);
            }
            else if (_model.IsItemInLibrary(itemName))
            {
                message = string.Format(resourceBundle.GetString("{0} [{1}] already exists in this library. Please enter a different name."), itemTypeName, itemName);
            }
            else
            {
                message = string.Format(resourceBundle.GetString("[{0}] is not a valid name. Please enter a different name."), itemName);
            }
            _shower.PopupMessageBoxWithTitle(message, resourceBundle.GetString("Invalid Name"));
        }
    }
}
