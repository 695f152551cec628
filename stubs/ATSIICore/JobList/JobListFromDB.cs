// Replacement for the maker's ATSIICore.JobList.JobListFromDB, written from this program's calls.
using System;
using System.Collections.Generic;
using ATSIICore.Database;

namespace ATSIICore.JobList
{
    /// <summary>The job list with what renaming and deleting need: the ids of the stored jobs.</summary>
    public class JobListFromDB : JobList
    {
        public JobListFromDB()
        {
        }

        /// <summary>The id of the job of that name in that project, or -1.</summary>
        public virtual int GetJobIDForJobName(string strJobName, string strProject)
        {
            Record job = DataStore.Current.GetTable(JOBS_TABLE).FindFirst(r =>
                string.Equals(r.GetString(FIELD_NAME), strJobName, StringComparison.OrdinalIgnoreCase) &&
                string.Equals(r.GetString(FIELD_PROJECT), strProject, StringComparison.OrdinalIgnoreCase));
            int iId;
            return job != null && int.TryParse(job.Id, out iId) ? iId : -1;
        }

        public virtual int[] GetJobIDsForProjectName(string strProject)
        {
            List<int> ids = new List<int>();
            foreach (Record job in DataStore.Current.GetTable(JOBS_TABLE).FindAll(r =>
                         string.Equals(r.GetString(FIELD_PROJECT), strProject, StringComparison.OrdinalIgnoreCase)))
            {
                int iId;
                if (int.TryParse(job.Id, out iId))
                {
                    ids.Add(iId);
                }
            }
            return ids.ToArray();
        }

        /// <summary>The first job name that both projects have (what moving jobs between them would clash on), or null.</summary>
        public virtual string GetFirstDupeJobNameBetweenProjects(string strProject1, string strProject2)
        {
            ReloadProjectsAndJobNames();
            foreach (string strName in GetJobNamesForProject(strProject1))
            {
                if (DoesJobNameExist(strName, strProject2))
                {
                    return strName;
                }
            }
            return null;
        }

        public override bool DoesJobNameExist(string strJobName, string strProject)
        {
            return GetJobIDForJobName(strJobName, strProject) != -1 || base.DoesJobNameExist(strJobName, strProject);
        }
    }
}
