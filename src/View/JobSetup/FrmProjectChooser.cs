/*
 * Implements a project-chooser view as a form that code outside it drives: setters push in the
 * title, list caption, instructions, template text and the project names, and the user's actions
 * flow back through the ProjectSelected, NewClicked and LoadView events. Most setters route their
 * control updates through ExecuteOnCreateThread. The _projects dictionary, filled by SetProjects,
 * links each project name to its list item and is read both by SetSelectedProject and by
 * OnProjectSelected, so selection only finds projects after SetProjects has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ATSII.UI;
using AlraLio.UI;
using AlraLio.UI.TigerStudio.ListBox;
using AlraLio.UI.VirtualKeyboard;
using AlraLio.Utility;

namespace ATSII.View.JobSetup
{
    public partial class FrmProjectChooser : AlraLio.UI.TigerStudio.FrmTemplate, IProjectChooserView
    {
        private string m_selectedTemplate;

        private string m_projectTemplateFormat;

        /// <summary>
        /// Keyed by project name; names given to SetProjects must be distinct, since Dictionary.Add
        /// throws on a duplicate key.
        /// </summary>
        private readonly IDictionary<string, ListBoxItem> _projects =
            new Dictionary<string, ListBoxItem>();

        /// <summary>
        /// Constructor.
        /// </summary>
        public FrmProjectChooser()
        {
            InitializeComponent();

            // Runs after InitializeComponent so that the controls it scales already exist.
            AdjustFormToUsersResolution();
        }

        public void SetProjectTemplate(string name)
        {
            m_selectedTemplate = name;
            // A null name hides the template label instead of formatting it.
            if (m_selectedTemplate == null)
            {
                m_projectTemplate.Hide();
            }
            else
            {
                // The format pattern is taken from the label's text on the first call and kept,
                // so a later call formats the original pattern again.
                if (m_projectTemplateFormat == null)
                {
                    m_projectTemplateFormat = m_projectTemplate.Text;
                }
                // For example, a label pattern "Template: {0}" with name "Basic" gives "Template:
                // Basic".
                var newName = string.Format(m_projectTemplateFormat, m_selectedTemplate);
                ProjectTemplate = newName;
            }
        }

        public string ProjectTemplate
        {
            set
            {
                this.ExecuteOnCreateThread(
                    () =>
                    {
                        m_projectTemplate.Text = value;
                    });
            }
        }

        public string Label
        {
            set
            {
                this.ExecuteOnCreateThread(
                    () =>
                    {
                        _lstbxProjects.ListBoxTitle = value;
                    });
            }
        }

        public string Instructions
        {
            set
            {
                this.ExecuteOnCreateThread(
                    () =>
                    {
                        m_lblInstructions.Text = value;
                    });
            }
        }

        /// <summary>
        /// Hides the base Title member; the value is written to TitleText.
        /// </summary>
        public new string Title
        {
            set
            {
                this.ExecuteOnCreateThread(
                    () =>
                    {
                        TitleText = value;
                    });
            }
        }

        public event System.Action<string> ProjectSelected;

        public void SetProjects(string[] strProjects)
        {
            this.ExecuteOnCreateThread(() =>
                {
                    // The dictionary and the list box are cleared together so names and items stay
                    // in step.
                    _projects.Clear();
                    _lstbxProjects.ClearItems();

                    foreach (string projectName in strProjects)
                    {
                        var newItem = new ListBoxItem(projectName);
                        _projects.Add(projectName, newItem);
                        _lstbxProjects.AddItem(newItem);
                    }
                });
        }

        public void SetSelectedProject(string project)
        {
            this.ExecuteOnCreateThread(
                () =>
                    {
                        // A null project leaves the current selection untouched, whereas an
                        // unknown name clears every selection and selects nothing.
                        if (project == null)
                        {
                            return;
                        }

                        foreach (var item in _projects.Values)
                        {
                            item.Selected = false;
                        }

                        if (_projects.ContainsKey(project))
                        {
                            _projects[project].Selected = true;
                        }

                        _lstbxProjects.Refresh();
                    });
        }

        public virtual string PopupVirtualKeyboard(string strTitle, string strDefaultValue)
        {
            IDlgVirtualKeyboard dlg = new VirtualKeyboardFactory().CreateVirtualKeyboard();
            dlg.SetTitle(strTitle);
            dlg.SetValue(strDefaultValue);
            dlg.ShowDialog(this);
            // Returns what the keyboard holds when the dialog closes, null when it was cancelled.
            return dlg.GetValue();
        }

        private void OnProjectSelected(AlraLio.UI.TigerStudio.ListBox.ListBoxItem obj)
        {
            // Matches the clicked item by Name and maps it back to its dictionary key; if nothing
            // matches, no event is raised.
            var project = _projects.Where(x => x.Value.Name.Equals(obj.Name)).Select(x => x.Key).ToList();

            if (project.Any())
            {
                ProjectSelected?.Invoke(project.First());
            }
        }

        public event Action NewClicked;
        
        private void OnNewClicked(object sender, EventArgs e)
        {
            NewClicked?.Invoke();
            // Runs after the handlers, so the button's Selected state is false again afterwards.
            _btnNew.Selected = false;
        }

        public event Action LoadView;

        private void OnLoadForm(object sender, EventArgs e)
        {
            // Raised from the form's Load event.
            LoadView?.Invoke();
        }
    }
}
