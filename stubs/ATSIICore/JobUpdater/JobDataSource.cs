// Part of the replacement for the maker's ATSIICore.JobUpdater: the job data source (IJobDataSource) on the XML data store, written from this program's calls.
using System;
using ATSIICore.Database;
using ATSIICore.Jobs;
using ATSIICore.Sheets;

namespace ATSIICore.JobUpdater
{
    /// <summary>
    /// The job records of the data store ("Jobs" table, id = job id, fields "Project" and
    /// "Name"): the lock a station takes on the job it has open, the scorecard server's lock,
    /// renaming and deleting.
    /// </summary>
    public class JobDataSource : IJobDataSource
    {
        public const string JOBS_TABLE = "Jobs";
        private const string FIELD_LOCKED_BY = "LockedBy";
        private const string FIELD_SCS_LOCK = "ScorecardServerLock";
        private const string FIELD_POLARIZED = "Polarized";
        private const string FIELD_SCORES_JSON = "JobScoresJson";

        public JobDataSource()
        {
        }

        /// <summary>Takes the job for this station; throws when another station has it open.</summary>
        public void LockJob(int jobID)
        {
            RecordTable jobs = Jobs;
            Record job = jobs.GetOrAdd(jobID.ToString());
            string strLockedBy = job.GetString(FIELD_LOCKED_BY);
            if (!string.IsNullOrEmpty(strLockedBy) && !string.Equals(strLockedBy, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
            {
                throw new ApplicationException(string.Format("The job is open on {0}.", strLockedBy));
            }
            job.Set(FIELD_LOCKED_BY, Environment.MachineName);
            jobs.Save();
        }

        public void LockJob(Job job)
        {
            LockJob(job.GetJobID());
        }

        public void UnlockJob(int jobID)
        {
            RecordTable jobs = Jobs;
            Record job = jobs.Get(jobID.ToString());
            if (job != null && job.Has(FIELD_LOCKED_BY))
            {
                job[FIELD_LOCKED_BY] = null;
                jobs.Save();
            }
        }

        public void UnlockJob(Job job)
        {
            UnlockJob(job.GetJobID());
        }

        public bool GetScorecardServerLock(int jobID)
        {
            Record job = Jobs.Get(jobID.ToString());
            return job != null && job.GetBool(FIELD_SCS_LOCK, false);
        }

        public void SetScorecardServerLock(int jobID, bool bLocked)
        {
            RecordTable jobs = Jobs;
            jobs.GetOrAdd(jobID.ToString()).Set(FIELD_SCS_LOCK, bLocked);
            jobs.Save();
        }

        /// <summary>Whether the job is measured polarized (set when its first scan is taken polarized).</summary>
        public void SetPolarizedModeForAJob(int jobID, bool bIsPolarized)
        {
            RecordTable jobs = Jobs;
            jobs.GetOrAdd(jobID.ToString()).Set(FIELD_POLARIZED, bIsPolarized);
            jobs.Save();
        }

        /// <summary>The job's ColorCert scores (JSON) as last stored; empty when none.</summary>
        public string GetJobScoresJson(int jobID)
        {
            Record job = Jobs.Get(jobID.ToString());
            return job == null ? string.Empty : job.GetString(FIELD_SCORES_JSON) ?? string.Empty;
        }

        public void UpdateJobScoreJson(int jobID, string jobScoresJson)
        {
            RecordTable jobs = Jobs;
            jobs.GetOrAdd(jobID.ToString()).Set(FIELD_SCORES_JSON, jobScoresJson);
            jobs.Save();
        }

        /// <summary>Removes the job, its sheets and its targets (a new job may take its id).</summary>
        public void DeleteJob(int jobID)
        {
            RecordTable jobs = Jobs;
            if (jobs.Remove(jobID.ToString()))
            {
                jobs.Save();
            }
            SheetsDataSource.DeleteSheetsOfJob(jobID);
            RecordTable tarTols = DataStore.Current.GetTable(ATSII.TarTols.Data.DBTarTolDataSource.TABLE);
            if (tarTols.RemoveAll(r => r.GetInt("JobID", -1) == jobID).Count > 0)
            {
                tarTols.Save();
            }
        }

        public void RenameJob(int jobID, string newJobName)
        {
            RecordTable jobs = Jobs;
            Record job = jobs.Get(jobID.ToString());
            if (job != null)
            {
                job.Set("Name", newJobName);
                jobs.Save();
            }
        }

        /// <summary>
        /// Stores a new job (its project, its name and the project template it is made from)
        /// under the next free id, and returns the id.
        /// </summary>
        public int AddJob(string projectName, string jobName, string templateProjectName)
        {
            RecordTable jobs = Jobs;
            Record job = jobs.AddNew();
            job.Set("Project", projectName);
            job.Set("Name", jobName);
            job.Set("TemplateProject", templateProjectName);
            jobs.Save();
            return int.Parse(job.Id);
        }

        /// <summary>The project template the stored job was made from (its project when the record names none).</summary>
        public string GetTemplateProject(int jobID)
        {
            Record job = Jobs.Get(jobID.ToString());
            return job == null ? null : job.GetString("TemplateProject", job.GetString("Project"));
        }

        /// <summary>
        /// Stores the setup of a job in the record of the id given, as the job updater stores
        /// each part: the inks of each side and the on/off status of their keys, the colour bars
        /// and where they print, the press, the sheet length, the papers and the sheet alignment, and the
        /// ColorCert rules file the job is scored by (its name and contents).
        /// </summary>
        public void StoreJobSetup(int jobID, Job job)
        {
            RecordTable jobs = Jobs;
            Record record = jobs.GetOrAdd(jobID.ToString());
            StoreRecords.WriteInks(record.GetList("InksFront"), job.GetInkWellsInterface(true));
            DBJobUpdater.WriteInkKeys(record, "Front", job.GetInkWellKeyStatusTracker(true).GetInkKeyStatus());
            if (job.IsPerfecting())
            {
                StoreRecords.WriteInks(record.GetList("InksBack"), job.GetInkWellsInterface(false));
                DBJobUpdater.WriteInkKeys(record, "Back", job.GetInkWellKeyStatusTracker(false).GetInkKeyStatus());
            }
            DBJobUpdater.WriteColorBars(record, job);
            record.GetList("Press").Clear();
            record.GetList("Press").Add(new Record("0"));
            PressLibrary.Data.PressDataSource.WritePress(record.GetList("Press")[0], job.Press);
            record.Set("SheetLength", job.GetSheetLength());
            DBJobUpdater.WriteSheetInfo(record, job);
            record.Set("ColorCertFilename", job.ColorCertFilename);
            record.Set("ColorCertFile", Convert.ToBase64String(job.ColorCertFile));
            jobs.Save();
        }

        /// <summary>Moves every job of a project to the new project name.</summary>
        public void RenameProject(string projectName, string newProjectName)
        {
            RecordTable jobs = Jobs;
            foreach (Record job in jobs.FindAll(r => string.Equals(r.GetString("Project"), projectName, StringComparison.OrdinalIgnoreCase)))
            {
                job.Set("Project", newProjectName);
            }
            jobs.Save();
        }

        private static RecordTable Jobs
        {
            get { return DataStore.Current.GetTable(JOBS_TABLE); }
        }
    }
}
