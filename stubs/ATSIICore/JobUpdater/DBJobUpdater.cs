// Part of the replacement for the maker's ATSIICore.JobUpdater: the job updater (IJobUpdater) on the XML data store, written from this program's calls.
using System.Collections;
using System.Collections.Generic;
using ATSIICore.Database;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using ColorBar;

namespace ATSIICore.JobUpdater
{
    /// <summary>
    /// Writes what changes on the open job into its record of the data store ("Jobs" table, id =
    /// job id; side fields end in "Front" or "Back") and its sheets into the "Sheets" table.
    /// </summary>
    public class DBJobUpdater : IJobUpdater
    {
        public DBJobUpdater()
        {
        }

        /// <summary>
        /// The colour bars of each side as the colour bar dialog leaves them (name, patches,
        /// positions) and where they are; the job's stored sheets are removed, as its Save warns.
        /// </summary>
        public void UpdateColorBars(Job job)
        {
            Update(job.GetJobID(), record => WriteColorBars(record, job));
            SheetsDataSource.DeleteSheetsOfJob(job.GetJobID());
        }

        internal static void WriteColorBars(Record record, Job job)
        {
            WriteColorBars(record, "Front", job.GetColorBarDefinitions(true));
            if (job.IsPerfecting())
            {
                WriteColorBars(record, "Back", job.GetColorBarDefinitions(false));
                record.Set("ColorbarLocationBack", ((JobPerfecting)job).GetBackSideColorBarLocation());
            }
            record.Set("ColorbarLocationFront", job.GetFrontSideColorBarLocation());
        }

        /// <summary>
        /// Stores the sheet info (the papers and the sheet alignment) and removes the job's stored
        /// sheets, as Sheet Info's Save warns (ZoneControl empties the sheets before it calls this).
        /// </summary>
        public void UpdateSheets(Job job)
        {
            Update(job.GetJobID(), record => WriteSheetInfo(record, job));
            SheetsDataSource.DeleteSheetsOfJob(job.GetJobID());
        }

        /// <summary>
        /// Stores the inks of each side (already set on the job), the colour bars (their patches
        /// follow the inks moved), which wells changed and the wells chosen for Make OK (Press &amp;
        /// Inks chooses them all again); the job's stored sheets are removed, as its Save warns.
        /// </summary>
        public void UpdatePressAndInks(Job job, ArrayList alInkWellChangeInstructionsFront, ArrayList alInkWellChangeInstructionsBack,
                                       ICollection coHandheldTargetColors)
        {
            SheetsDataSource.DeleteSheetsOfJob(job.GetJobID());
            Update(job.GetJobID(), record =>
            {
                WriteColorBars(record, job);
                StoreRecords.WriteInks(record.GetList("InksFront"), job.GetInkWellsInterface(true));
                WriteChangedWells(record, "Front", alInkWellChangeInstructionsFront);
                WriteInkWellsForMakeOK(record, "Front", job.GetInkWellsInterface(true));
                if (job.IsPerfecting())
                {
                    StoreRecords.WriteInks(record.GetList("InksBack"), job.GetInkWellsInterface(false));
                    WriteChangedWells(record, "Back", alInkWellChangeInstructionsBack);
                    WriteInkWellsForMakeOK(record, "Back", job.GetInkWellsInterface(false));
                }
                record.Set("HandheldColorsAdded", coHandheldTargetColors == null ? 0 : coHandheldTargetColors.Count);
            });
        }

        public void UpdateSheetLength(IJobInfo jobInfo, double dSheetLength)
        {
            Update(jobInfo.GetJobID(), record => record.Set("SheetLength", dSheetLength));
        }

        public void UpdateIsActualMode(IJobInfo jobInfo, bool bIsActualMode)
        {
            Update(jobInfo.GetJobID(), record => record.Set("IsActualMode", bIsActualMode));
        }

        public void UpdateLockPatch(IJobInfo jobInfo, IJobSheetSide jobSheetSide, int iLockPatchIndex, double dLockPatchXPos,
                                    double dLockPatchYPos, bool bIsBottomBar)
        {
            string strSide = Side(jobSheetSide) + (bIsBottomBar ? "Bottom" : "Top");
            Update(jobInfo.GetJobID(), record =>
            {
                record.Set("LockPatchIndex" + strSide, iLockPatchIndex);
                record.Set("LockPatchXPos" + strSide, dLockPatchXPos);
                record.Set("LockPatchYPos" + strSide, dLockPatchYPos);
            });
        }

        /// <summary>The on/off status of every key of every ink well of the side shown now ([ink well][key - 1]).</summary>
        public void UpdateInkKeyOnOffStatus(IJobInfo jobInfo, IJobSheetSide jobSheetSide, EPatchManagedStatus[][] arrInkKeyOnOffStatus)
        {
            Update(jobInfo.GetJobID(), record => WriteInkKeys(record, Side(jobSheetSide), arrInkKeyOnOffStatus));
        }

        internal static void WriteInkKeys(Record record, string strSide, EPatchManagedStatus[][] arrInkKeyOnOffStatus)
        {
            List<Record> rows = record.GetList("InkKeys" + strSide);
            rows.Clear();
            for (int i = 0; i < arrInkKeyOnOffStatus.Length; i++)
            {
                Record row = new Record(i.ToString());
                List<double> keys = new List<double>();
                foreach (EPatchManagedStatus status in arrInkKeyOnOffStatus[i])
                {
                    keys.Add((int)status);
                }
                row.SetDoubles("Keys", keys);
                rows.Add(row);
            }
        }

        public void UpdateWideToleranceFactor(Job job)
        {
            Update(job.GetJobID(), record => record.Set("WideToleranceFactor" + (job.IsSheetFront() ? "Front" : "Back"),
                                                        job.GetWideToleranceFactor().GetWideTolerance()));
        }

        /// <summary>
        /// Which ink wells of a side the user chose to make OK (the OK sheet retargets only those).
        /// </summary>
        public void UpdateInkWellsForMakeOK(IJobInfo jobInfo, InkWellsInterface inkWellsInterface, bool bIsFront)
        {
            Update(jobInfo.GetJobID(), record => WriteInkWellsForMakeOK(record, bIsFront ? "Front" : "Back", inkWellsInterface));
        }

        private static void WriteInkWellsForMakeOK(Record record, string strSide, InkWellsInterface inkWellsInterface)
        {
            List<double> wells = new List<double>();
            foreach (bool bSelected in inkWellsInterface.GetSelectedMakeOKInkStatuses())
            {
                wells.Add(bSelected ? 1 : 0);
            }
            record.SetDoubles("MakeOKInkWells" + strSide, wells);
        }

        internal static void WriteSheetInfo(Record record, Job job)
        {
            foreach (bool bFront in job.IsPerfecting() ? new[] { true, false } : new[] { true })
            {
                List<Record> paper = record.GetList(bFront ? "PaperFront" : "PaperBack");
                paper.Clear();
                if (job.GetPaper(bFront) != null)
                {
                    paper.Add(new Record("0"));
                    StoreRecords.WritePaper(paper[0], job.GetPaper(bFront));
                }
            }
            record.Set("SheetAlignment", job.GetPressSheet().GetPressSheetAlignment());
            record.Set("AlignmentOffsetMM", job.GetPressSheet().GetAlignmentOffsetMM());
        }

        private delegate void RecordChange(Record record);

        private static void Update(int iJobID, RecordChange change)
        {
            RecordTable jobs = DataStore.Current.GetTable(JobDataSource.JOBS_TABLE);
            change(jobs.GetOrAdd(iJobID.ToString()));
            jobs.Save();
        }

        private static string Side(IJobSheetSide jobSheetSide)
        {
            return jobSheetSide == null || jobSheetSide.IsSheetFront() ? "Front" : "Back";
        }

        private static void WriteColorBars(Record record, string strSide, ColorBarDefinition[] colorBars)
        {
            List<Record> names = record.GetList("ColorBars" + strSide);
            names.Clear();
            if (colorBars == null)
            {
                return;
            }
            for (int i = 0; i < colorBars.Length; i++)
            {
                if (colorBars[i] != null)
                {
                    Record bar = new ATSII.ColorBars.ColorBarDataSource().ToRecord(colorBars[i], i.ToString());
                    bar.Set("Tier", i);
                    names.Add(bar);
                }
            }
        }

        private static void WriteChangedWells(Record record, string strSide, ArrayList instructions)
        {
            List<double> wells = new List<double>();
            if (instructions != null)
            {
                foreach (InkWellChangeInstructionGenerator.InkWellChangeInstruction instruction in instructions)
                {
                    wells.Add(instruction.InkWellNumber);
                }
            }
            record.SetDoubles("ChangedWells" + strSide, wells);
        }
    }
}
