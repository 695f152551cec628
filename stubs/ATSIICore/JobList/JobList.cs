// Replacement for the maker's ATSIICore.JobList.JobList, written from this program's calls.
using System;
using System.Collections.Generic;
using ATSIICore.Database;
using ATSIICore.Jobs;

namespace ATSIICore.JobList
{
    /// <summary>
    /// The projects and the names of their jobs, as the job chooser lists them: the project
    /// templates new jobs are made from ("Projects" table of the data store) and the projects of
    /// the stored jobs ("Jobs" table, fields "Project" and "Name").
    /// </summary>
    public class JobList
    {
        public const string PROJECTS_TABLE = "Projects";
        public const string JOBS_TABLE = "Jobs";
        public const string FIELD_NAME = "Name";
        public const string FIELD_PROJECT = "Project";

        private readonly List<string> m_projects = new List<string>();
        private readonly Dictionary<string, List<string>> m_jobNames = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        public JobList()
        {
        }

        /// <summary>Every project template, sorted.</summary>
        public virtual string[] Projects
        {
            get { return m_projects.ToArray(); }
        }

        /// <summary>The projects of the stored jobs as the store has them now (read again), sorted.</summary>
        public virtual string[] CurrentProjects
        {
            get
            {
                ReloadProjectsAndJobNames();
                List<string> projects = new List<string>(m_jobNames.Keys);
                projects.Sort(StringComparer.OrdinalIgnoreCase);
                return projects.ToArray();
            }
        }

        public virtual void ReloadProjectsAndJobNames()
        {
            m_projects.Clear();
            m_jobNames.Clear();
            LoadProjects();
            LoadJobNames();
        }

        public virtual string[] GetJobNamesForProject(string strProject)
        {
            List<string> names;
            return strProject != null && m_jobNames.TryGetValue(strProject, out names) ? names.ToArray() : new string[0];
        }

        public virtual bool DoesJobNameExist(string strJobName, string strProject)
        {
            foreach (string strName in GetJobNamesForProject(strProject))
            {
                if (string.Equals(strName, strJobName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Lists a job just made (and its project); false when it was listed already.</summary>
        public virtual bool AddJobInfo(IJobInfo jobInfo)
        {
            return AddJobName(jobInfo.GetProjectName(), jobInfo.GetJobName());
        }

        protected void AddProject(string strProject)
        {
            if (string.IsNullOrEmpty(strProject))
            {
                return;
            }
            foreach (string strKnown in m_projects)
            {
                if (string.Equals(strKnown, strProject, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }
            }
            m_projects.Add(strProject);
            m_projects.Sort(StringComparer.OrdinalIgnoreCase);
        }

        protected bool AddJobName(string strProject, string strJobName)
        {
            if (string.IsNullOrEmpty(strProject) || string.IsNullOrEmpty(strJobName) || DoesJobNameExist(strJobName, strProject))
            {
                return false;
            }
            List<string> names;
            if (!m_jobNames.TryGetValue(strProject, out names))
            {
                names = new List<string>();
                m_jobNames.Add(strProject, names);
            }
            names.Add(strJobName);
            names.Sort(StringComparer.OrdinalIgnoreCase);
            return true;
        }

        /// <summary>Reads the project templates.</summary>
        protected virtual void LoadProjects()
        {
            foreach (Record project in DataStore.Current.GetTable(PROJECTS_TABLE).GetAll())
            {
                AddProject(project.GetString(FIELD_NAME));
            }
        }

        /// <summary>Reads the names of the stored jobs, by project.</summary>
        protected virtual void LoadJobNames()
        {
            foreach (Record job in DataStore.Current.GetTable(JOBS_TABLE).GetAll())
            {
                AddJobName(job.GetString(FIELD_PROJECT), job.GetString(FIELD_NAME));
            }
        }
    }
}
