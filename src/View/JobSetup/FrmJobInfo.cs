/*
 * Shows a list of projects, a list of jobs and a row of job action buttons. Callers push names,
 * selection, visibility, highlight and title state in through the public members, and user clicks
 * come back out only as events. Two dictionaries map each shown name to its list item, and the
 * Selected flag on those items is the only record of which project or job is chosen;
 * GetSelectedProject and GetSelectedJob read that flag back. Every member that changes a control
 * wraps the change in SynchronizedInvokeHelper.ExecuteOnCreateThread. Names must be loaded with
 * SetProjects or SetJobs before SelectProject or SelectJob can mark them. A job click reports the
 * job together with the currently selected project.
 */
namespace ATSII.View.JobSetup
{
    using ATSIICore.Help;

    using ATSII.UI;

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using AlraLio.Help.UI;
    using AlraLio.UI;
    using AlraLio.UI.Scalable.Control;
    using AlraLio.UI.TigerStudio.ListBox;
    using AlraLio.Utility;

    public partial class FrmJobInfo : FrmTemplateMaxSizeHack, IRenameDeleteView, IDlgJobInfo
    {
        /// <summary>
        /// Maps each project name passed to SetProjects to the list item built for it, so a name
        /// can be selected or looked up without searching the list box.
        /// </summary>
        private readonly IDictionary<string, ListBoxItem> _projects;

        /// <summary>
        /// Same mapping for job names, filled by SetJobs and read by SelectJob, GetSelectedJob and
        /// OnJobSelected.
        /// </summary>
        private readonly IDictionary<string, ListBoxItem> _jobs;
        
        public event Action ProjectRenameSelected;
        
        public event Action ProjectDeleteSelected;
        
        public event Action JobRenameSelected;
        
        public event Action JobDeleteSelected;

        public event Action<string> ProjectSelected;

        public event Action<string, string> JobSelected;

        public event Action NewJobButtonClicked;

        public event Action NewExternalJobButtonClicked;

        public event Action NewKMSJobButtonClicked;

        public event Action RunAgainJobButtonClicked;

        public event Action ContinueJobButtonClicked;

        public event Action CancelButtonClicked;

        /// <summary>
        /// The dictionaries are created before InitializeComponent, so they exist before any
        /// handler wired there can run.
        /// </summary>
        public FrmJobInfo()
        {
            _projects = new Dictionary<string, ListBoxItem>();
            _jobs = new Dictionary<string, ListBoxItem>();

            InitializeComponent();
            CloseVisible = true;
            CenterPanelVisible = true;
            InfoVisible = false;
            HelpVisible = true;
            var helpEvent = HelpHelper.CreateHelpEvent(GetType(), this, "PT_ScreenHelp_JobInfo.htm");
            HelpAction += helpEvent.DisplayHelpDialog;

            // Closing through the template's close control is reported to listeners as
            // CancelButtonClicked, the same as a cancel.
            CloseAction += () =>
            {
                CancelButtonClicked?.Invoke();
            };

            AdjustFormToUsersResolution();
        }

        public virtual void ClearProjects()
        {
            // Empties both the lookup and the list box and repaints, so a later GetSelectedProject
            // returns "" until new names are set and one is selected.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                _projects.Clear();
                _lstbxProjects.ClearItems();
                _lstbxProjects.Refresh();
            }); 
        }

        public virtual void SetProjects(IList<string> projects)
        {
            // Replaces the whole project list, and no item starts out selected. Dictionary.Add
            // throws on a repeated name, for example ["A", "B", "A"], and leaves "A" and "B"
            // already added to both the lookup and the list box.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {                
                _projects.Clear();
                _lstbxProjects.ClearItems();

                foreach (var project in projects)
                {
                    var item = new ListBoxItem(project);
                    _projects.Add(project, item);
                    _lstbxProjects.AddItem(item);
                }
            }); 
        }

        public virtual void SelectProject(string project)
        {
            // Clears every item first, so at most one project is marked afterwards. A name that
            // was never loaded leaves nothing selected. A null name makes ContainsKey throw.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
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

        /// <summary>
        /// Returns the key of the first item whose Selected flag is true, in dictionary enumeration
        /// order, or "" when none is selected. Unlike the setters, this reads the dictionary
        /// directly without ExecuteOnCreateThread.
        /// </summary>
        public virtual string GetSelectedProject()
        {
            foreach (var project in _projects.Where(project => project.Value.Selected))
            {
                return project.Key;
            }

            return "";
        }

        public virtual void ClearJobs()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                _jobs.Clear();
                _lstbxJobs.ClearItems();
                _lstbxJobs.Refresh();
            });
        }

        /// <summary>
        /// Same replacement rules as SetProjects: items start unselected, and a repeated job name
        /// makes Dictionary.Add throw.
        /// </summary>
        public virtual void SetJobs(IList<string> jobs)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                _jobs.Clear();
                _lstbxJobs.ClearItems();

                foreach (var job in jobs)
                {
                    var item = new ListBoxItem(job);
                    _jobs.Add(job, item);
                    _lstbxJobs.AddItem(item);
                }
            }); 
        }

        /// <summary>
        /// Deselects every job, then marks the named job if it was loaded. An unknown name leaves
        /// no job selected, and GetSelectedJob then returns "".
        /// </summary>
        public void SelectJob(string job)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                foreach (var item in _jobs.Values)
                {
                    item.Selected = false;
                }

                if (_jobs.ContainsKey(job))
                {
                    _jobs[job].Selected = true;
                }
                _lstbxJobs.Refresh();
            });
        }

        /// <summary>
        /// Returns the first selected job key, or "" if none is selected.
        /// </summary>
        public virtual string GetSelectedJob()
        {
            foreach (var job in _jobs.Where(job => job.Value.Selected))
            {
                return job.Key;
            }

            return "";
        }

        /// <summary>
        /// Write-only. Shows or hides the rename and delete buttons for projects together; the
        /// project list box itself stays as it is.
        /// </summary>
        public bool ProjectControlsVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _btnDeleteProject.Visible = value;
                    _btnRenameProject.Visible = value;
                });
            }
        }

        public bool JobControlsVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _btnDeleteJob.Visible = value;
                    _btnRenameJob.Visible = value;
                });
            }
        }

        /// <summary>
        /// Only the project list box is enabled or disabled here. The rename and delete buttons are
        /// controlled separately through ProjectControlsVisible.
        /// </summary>
        public virtual void EnableProjectUI(bool bEnable)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                _lstbxProjects.Enabled = bEnable;
            });
        }

        public virtual void EnableJobUI(bool bEnable)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                _lstbxJobs.Enabled = bEnable;
            });            
        }

        /// <summary>
        /// The highlight sets the button's Selected flag. It raises no event and changes no project
        /// selection.
        /// </summary>
        public bool ProjectRenameHighlight
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _btnRenameProject.Selected = value;             
                });
            }
        }

        public bool ProjectDeleteHighlight
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _btnDeleteProject.Selected = value; 
                });
            }
        }

        public bool JobRenameHighlight
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _btnRenameJob.Selected = value;
                });
            }
        }

        public bool JobDeleteHighlight
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _btnDeleteJob.Selected = value;
                });
            }
        }

        /// <summary>
        /// Only visibility changes here. Highlighting this button is done through
        /// SetSelectedRunAgainJob.
        /// </summary>
        public virtual void SetVisibleRunAgainJob(bool bVisible)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                _btnRunAgainJob.Visible = bVisible;
            });
        }

        /// <summary>
        /// When the KMS button is shown, the five buttons swap places in a ring. New job moves to
        /// run-again's spot, run-again to continue's, continue to external's, external to the KMS
        /// button's, and the KMS button takes new job's old spot. Positions are never reset, so
        /// each call with true moves them one step further around the ring.
        /// </summary>
        public virtual void SetExternalJobButtonVisibility(bool isKmsButtonVisible, bool isJdfButtonVisible)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(
                this,
                delegate
                {
                    _btnSolraRa.Visible = isKmsButtonVisible;
                    _btnExternalJob.Visible = isJdfButtonVisible;
                    if (isKmsButtonVisible)
                    {
                        var tempPosition = _btnNewJob.Location;
                        _btnNewJob.Location = _btnRunAgainJob.Location;
                        _btnRunAgainJob.Location = _btnContinueJob.Location;
                        _btnContinueJob.Location = _btnExternalJob.Location;
                        _btnExternalJob.Location = _btnSolraRa.Location;
                        _btnSolraRa.Location = tempPosition;
                    }
                });
        }

        public virtual void SetExternalJobButtonText(string buttonText)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(
                this,
                delegate { _btnExternalJob.Text = buttonText; });
        }

        /// <summary>
        /// Write-only. Enables or disables the KMS button only; its visibility is set by
        /// SetExternalJobButtonVisibility.
        /// </summary>
        public bool KMSJobEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _btnSolraRa.Enabled = value;
                });
            }
        }

        /// <summary>
        /// The parameter sets the button's Selected highlight, not its Enabled state.
        /// </summary>
        public virtual void SetSelectedNewJob(bool bEnabled)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                _btnNewJob.Selected = bEnabled;
            });
        }

        public virtual void SetSelectedNewExternalJob(bool bEnabled)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                _btnExternalJob.Selected = bEnabled;
            });
        }

        public virtual void SetSelectedNewKMSJob(bool bEnabled)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(
                this,
                delegate { _btnSolraRa.Selected = bEnabled; });
        }

        public virtual void SetSelectedRunAgainJob(bool bEnabled)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                _btnRunAgainJob.Selected = bEnabled;
            });
        }

        public virtual void SetSelectedContinueJob(bool bEnabled)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                _btnContinueJob.Selected = bEnabled;
            });
        }

        /// <summary>
        /// The text is looked up through ResourceBundlePressTool under the "PROJECTS" key and shown
        /// as the project list's title.
        /// </summary>
        public virtual void SetProjectProjectTitle()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                SetProjectTitle(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("PROJECTS"));
            });
        }

        public virtual void SetJobsTitle()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                SetJobTitle(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Jobs"));
            });
        }

        /// <summary>
        /// The combined "PROJECTS / JOBS" text goes on the jobs list's title; the project list's
        /// title is left unchanged.
        /// </summary>
        public virtual void SetProjectsJobsTitle()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                SetJobTitle(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("PROJECTS / JOBS"));
            });
        }

        /// <summary>
        /// Uses the "PROJECT TEMPLATES" key in place of "PROJECTS" for the project list's title.
        /// </summary>
        public virtual void SetTemplateProjectProjectTitle()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                SetProjectTitle(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("PROJECT TEMPLATES"));
            });
        }

        /// <summary>
        /// Repaints the whole form after toggling the label, so the waiting text appears or
        /// disappears straight away.
        /// </summary>
        public virtual void SetLblWaitForJobToLoadVisible(bool bVisible)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                _lblWaitForJobToLoad.Visible = bVisible;
                Refresh();
            });
        }

        /// <summary>
        /// Close is passed as the delegate, so the form closes inside ExecuteOnCreateThread like
        /// the other UI changes.
        /// </summary>
        public virtual void CloseDialog()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, Close);            
        }

        /// <summary>
        /// Not wrapped itself; it is only called from inside the ExecuteOnCreateThread delegates of
        /// the title methods.
        /// </summary>
        private void SetProjectTitle(string projectTitle)
        {
            _lstbxProjects.ListBoxTitle = projectTitle;
        }

        private void SetJobTitle(string jobTitle)
        {
            _lstbxJobs.ListBoxTitle = jobTitle;
        }

        private void OnNewJobClicked(object sender, EventArgs e)
        {
            NewJobButtonClicked?.Invoke();
        }

        /// <summary>
        /// Wired to the run-again button in InitializeComponent and raises
        /// RunAgainJobButtonClicked.
        /// </summary>
        private void OnReOrderJobClicked(object sender, EventArgs e)
        {
            RunAgainJobButtonClicked?.Invoke();
        }

        /// <summary>
        /// Wired to the continue button and raises ContinueJobButtonClicked.
        /// </summary>
        private void OnOpenJobClicked(object sender, EventArgs e)
        {
            ContinueJobButtonClicked?.Invoke();
        }

        private void OnNewExternalJobClicked(object sender, EventArgs e)
        {
            NewExternalJobButtonClicked?.Invoke();
        }

        /// <summary>
        /// Works only from the clicked item's Name and does not change any Selected flag. With no
        /// matching entry, no event is raised.
        /// </summary>
        private void OnProjectSelected(ListBoxItem obj)
        {
            // find all the keys for our selected item value and send the associated project name out
            var selectedProjectKey = _projects.Where(x => x.Value.Name.Equals(obj.Name)).Select(x => x.Key).ToList();
            if (selectedProjectKey.Any())
            {
                ProjectSelected?.Invoke(selectedProjectKey.First());
            }           
        }

        /// <summary>
        /// The second argument comes from GetSelectedProject, so it is "" when no project item is
        /// currently marked selected.
        /// </summary>
        private void OnJobSelected(ListBoxItem obj)
        {
            // find all the keys for our selected item value and send the associated project/job key out
            var selectedProjectKey = _jobs.Where(x => x.Value.Name.Equals(obj.Name)).Select(x => x.Key).ToList();
            if (selectedProjectKey.Any())
            {
                JobSelected?.Invoke(selectedProjectKey.First(),GetSelectedProject());
            }
        }

        private void OnRenameProjectClicked(object sender, EventArgs e)
        {
            ProjectRenameSelected?.Invoke();
        }

        private void OnDeleteProjectClicked(object sender, EventArgs e)
        {
            ProjectDeleteSelected?.Invoke();
        }

        private void OnRenameJobClicked(object sender, EventArgs e)
        {
            JobRenameSelected?.Invoke();
        }

        private void OnDeleteJobClicked(object sender, EventArgs e)
        {
            JobDeleteSelected?.Invoke();
        }

        /// <summary>
        /// The button stored as _btnSolraRa raises NewKMSJobButtonClicked, the same button that
        /// SetExternalJobButtonVisibility and KMSJobEnabled control.
        /// </summary>
        private void OnSolraRaClicked(object sender, EventArgs e)
        {
            NewKMSJobButtonClicked?.Invoke();
        }
    }
}
