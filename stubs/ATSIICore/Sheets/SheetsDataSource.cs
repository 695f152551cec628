// Part of the replacement for the maker's ATSIICore.Sheets: the data source of measured sheets (ISheetsDataSource) on the XML data store, written from this program's calls.
using System;
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore.Database;
using ATSIICore.Jobs;

namespace ATSIICore.Sheets
{
    /// <summary>
    /// The measured sheets of the jobs, one record per sheet in the "Sheets" table of the data
    /// store (fields JobID, SideID, Number and the sheet itself), and each job side's sheet-state
    /// mode in the job's record ("Jobs" table).
    /// </summary>
    public class SheetsDataSource : ISheetsDataSource
    {
        public const string SHEETS_TABLE = "Sheets";
        public const string JOBS_TABLE = "Jobs";

        public SheetsDataSource()
        {
        }

        public void AddSheet(IJobInfo jobInfo, IJobSheetSide jobSheetSide, Sheet sheet, int iSheetNumber)
        {
            WriteSheet(jobInfo.GetJobID(), GetSideID(jobInfo, jobSheetSide), sheet, iSheetNumber, null);
        }

        public void UpdateSheet(IJobInfo jobInfo, IJobSheetSide jobSheetSide, Sheet sheet, int iSheetNumber)
        {
            WriteSheet(jobInfo.GetJobID(), GetSideID(jobInfo, jobSheetSide), sheet, iSheetNumber, null);
        }

        public void UpdateSheetOnKeysOnOffStatusChange(int iJobID, int iSheetSideID, Sheet sheet, int iSheetNumber, ECalSpaceType calSpaceType)
        {
            WriteSheet(iJobID, iSheetSideID, sheet, iSheetNumber, calSpaceType);
        }

        public void DeleteSheet(IJobInfo jobInfo, IJobSheetSide jobSheetSide, int iSheetNumber, bool bRenumber)
        {
            int iJobID = jobInfo.GetJobID();
            int iSideID = GetSideID(jobInfo, jobSheetSide);
            RecordTable sheets = DataStore.Current.GetTable(SHEETS_TABLE);
            sheets.RemoveAll(r => IsSheetOf(r, iJobID, iSideID) && r.GetInt("Number") == iSheetNumber);
            if (bRenumber)
            {
                foreach (Record record in sheets.FindAll(r => IsSheetOf(r, iJobID, iSideID) && r.GetInt("Number") > iSheetNumber))
                {
                    record.Set("Number", record.GetInt("Number") - 1);
                }
            }
            sheets.Save();
        }

        public void UpdateIsMakeReadyMode(IJobInfo jobInfo, bool bIsMakeReadyMode, IJobSheetSide jobSheetSide)
        {
            RecordTable jobs = DataStore.Current.GetTable(JOBS_TABLE);
            Record job = jobs.GetOrAdd(jobInfo.GetJobID().ToString());
            job.Set(jobSheetSide == null || jobSheetSide.IsSheetFront() ? "MakeReadyModeFront" : "MakeReadyModeBack", bIsMakeReadyMode);
            jobs.Save();
        }

        /// <summary>The stored sheets of a job side, in number order.</summary>
        public List<Sheet> LoadSheets(int iJobID, int iSheetSideID)
        {
            List<Record> records = DataStore.Current.GetTable(SHEETS_TABLE).FindAll(r => IsSheetOf(r, iJobID, iSheetSideID));
            records.Sort((a, b) => a.GetInt("Number").CompareTo(b.GetInt("Number")));
            List<Sheet> sheets = new List<Sheet>();
            foreach (Record record in records)
            {
                sheets.Add(StoreRecords.ReadSheet(record));
            }
            return sheets;
        }

        /// <summary>Removes every sheet of a job.</summary>
        internal static void DeleteSheetsOfJob(int iJobID)
        {
            RecordTable sheets = DataStore.Current.GetTable(SHEETS_TABLE);
            if (sheets.RemoveAll(r => r.GetInt("JobID") == iJobID).Count > 0)
            {
                sheets.Save();
            }
        }

        private static void WriteSheet(int iJobID, int iSideID, Sheet sheet, int iSheetNumber, ECalSpaceType? calSpaceType)
        {
            RecordTable sheets = DataStore.Current.GetTable(SHEETS_TABLE);
            Record record = sheets.FindFirst(r => IsSheetOf(r, iJobID, iSideID) && r.GetInt("Number") == iSheetNumber) ?? sheets.AddNew();
            record.Set("JobID", iJobID);
            record.Set("SideID", iSideID);
            record.Set("Number", iSheetNumber);
            if (calSpaceType.HasValue)
            {
                record.Set("CalSpace", calSpaceType.Value);
            }
            StoreRecords.WriteSheet(record, sheet);
            sheets.Save();
        }

        private static bool IsSheetOf(Record record, int iJobID, int iSideID)
        {
            return record.GetInt("JobID") == iJobID && record.GetInt("SideID") == iSideID;
        }

        /// <summary>The id of the side shown now (Job.GetSheetSideIDs: front first).</summary>
        private static int GetSideID(IJobInfo jobInfo, IJobSheetSide jobSheetSide)
        {
            int iSide = jobSheetSide == null || jobSheetSide.IsSheetFront() ? 0 : 1;
            Job job = jobInfo as Job;
            if (job != null)
            {
                int[] ids = job.GetSheetSideIDs();
                if (iSide < ids.Length)
                {
                    return ids[iSide];
                }
            }
            return jobInfo.GetJobID() * 2 + iSide;
        }
    }
}
