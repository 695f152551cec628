/*
 * Describes a project chooser dialog that a presenter drives. It raises events for load, project
 * selection and New. The presenter fills the project list, sets the texts, marks the selection,
 * and ends the dialog through DialogResult and Close.
 */
using System;
using System.Windows.Forms;

namespace ATSII.UI
{
    public interface IProjectChooserView
    {
        event Action<string> ProjectSelected;
        event Action NewClicked;
        event Action LoadView;

        DialogResult ShowDialog(IWin32Window parent);

        DialogResult DialogResult { get; set; }
        string ProjectTemplate { set; }
        string Label { set; }
        string Instructions { set; }
        string Title { set; }

        void Close();
        void SetProjects(string[] strProjects);
        string PopupVirtualKeyboard(string strTitle, string strDefaultValue);
        void SetSelectedProject(string name);
        void SetProjectTemplate(string name);
    }
}
