using System;
using System.Collections;
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.Database;
using ATSIICore.JobUpdater;
using ColorBar;

namespace ATSII.ColorBars
{
    /// <summary>
    /// The colour bar definitions of the data store. Without a job it is the library of colour
    /// bars (table "ColorBars", one record per name). For a job it holds the job's own copies
    /// (table "JobColorBars", one record per job and name) and falls back on the library; the
    /// job's record names the bar of each side and tier (lists "ColorBarsFront"/"ColorBarsBack").
    /// A record keeps the bar's kind, patch height and width, manual tracking positions and its
    /// patches in order.
    /// </summary>
    public class ColorBarDataSource
    {
        private const string LIBRARY_TABLE = "ColorBars";
        private const string JOB_TABLE = "JobColorBars";
        private const string FIELD_JOB_ID = "JobID";
        private const string FIELD_NAME = "Name";
        private const string LIST_PATCHES = "Patches";
        private const int SUCCESS = 0;
        private const int FAILURE = -1;

        private readonly int? m_jobId;

        /// <summary>The colour bar templates (the library of colour bars).</summary>
        public ColorBarDataSource()
        {
        }

        /// <summary>The colour bars of one job.</summary>
        public ColorBarDataSource(int jobId)
        {
            m_jobId = jobId;
        }

        #region Listing and loading

        /// <summary>
        /// The names of the colour bars, in name order.
        /// </summary>
        public virtual ArrayList ListColorBarNames()
        {
            var names = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (Record record in GetRecords())
            {
                names.Add(record.GetString(FIELD_NAME, record.Id));
            }
            if (m_jobId.HasValue)
            {
                foreach (string strName in GetJobSideColorBarNames(true))
                {
                    names.Add(strName);
                }
                foreach (string strName in GetJobSideColorBarNames(false))
                {
                    names.Add(strName);
                }
            }
            return new ArrayList(new List<string>(names));
        }

        /// <summary>
        /// The colour bar of that name, or null when there is none.
        /// </summary>
        public virtual ColorBarDefinition LoadColorBarDefinition(string name)
        {
            Record record = m_jobId.HasValue ? JobTable.Get(JobRecordId(name)) : null;
            if (record == null)
            {
                record = LibraryTable.Get(name);
            }
            return record == null ? null : ToColorBarDefinition(record);
        }

        /// <summary>
        /// The job's colour bar of a side and tier (the one of that name, or the one the job names
        /// there when the name is empty); null when there is none.
        /// </summary>
        public virtual ColorBarDefinition LoadColorBarDefinition(string name, EColorBarTier eTier, bool bIsFront)
        {
            if (string.IsNullOrEmpty(name))
            {
                List<string> names = GetJobSideColorBarNames(bIsFront);
                int iTier = (int)eTier;
                name = iTier < names.Count ? names[iTier] : null;
            }
            return string.IsNullOrEmpty(name) ? null : LoadColorBarDefinition(name);
        }

        #endregion

        #region Changing

        /// <summary>
        /// Keeps the colour bar under its name (replacing one of that name). Returns 0.
        /// </summary>
        public virtual int StoreColorBarDefinition(ColorBarDefinition cbd)
        {
            RecordTable table = Table;
            table.Put(ToRecord(cbd, m_jobId.HasValue ? JobRecordId(cbd.Name) : cbd.Name));
            table.Save();
            return SUCCESS;
        }

        /// <summary>
        /// A library colour bar can go unless a job uses it; a job's own colour bars can always go.
        /// </summary>
        public virtual bool CanRemoveColorBarDefinition(string strName)
        {
            if (m_jobId.HasValue)
            {
                return true;
            }
            foreach (Record job in DataStore.Current.GetTable(JobDataSource.JOBS_TABLE).GetAll())
            {
                if (NamesColorBar(job, "ColorBarsFront", strName) || NamesColorBar(job, "ColorBarsBack", strName))
                {
                    return false;
                }
            }
            return true;
        }

        public virtual void RemoveColorBarDefinition(string name)
        {
            RecordTable table = Table;
            if (table.Remove(m_jobId.HasValue ? JobRecordId(name) : name))
            {
                table.Save();
            }
        }

        /// <summary>
        /// Gives a colour bar another name. Returns 0, or -1 when there is no colour bar of the
        /// current name or one of the new name exists already.
        /// </summary>
        public virtual int RenameColorBarDefinition(string strCurrentColorBarName, string strNewColorBarName)
        {
            ColorBarDefinition colorBar = LoadColorBarDefinition(strCurrentColorBarName);
            if (colorBar == null || LoadColorBarDefinition(strNewColorBarName) != null)
            {
                return FAILURE;
            }
            RecordTable table = Table;
            Record record = ToRecord(colorBar, m_jobId.HasValue ? JobRecordId(strNewColorBarName) : strNewColorBarName);
            record.Set(FIELD_NAME, strNewColorBarName);
            table.Put(record);
            table.Remove(m_jobId.HasValue ? JobRecordId(strCurrentColorBarName) : strCurrentColorBarName);
            table.Save();
            return SUCCESS;
        }

        #endregion

        #region Records

        private static RecordTable LibraryTable
        {
            get { return DataStore.Current.GetTable(LIBRARY_TABLE); }
        }

        private static RecordTable JobTable
        {
            get { return DataStore.Current.GetTable(JOB_TABLE); }
        }

        private RecordTable Table
        {
            get { return m_jobId.HasValue ? JobTable : LibraryTable; }
        }

        private IEnumerable<Record> GetRecords()
        {
            if (!m_jobId.HasValue)
            {
                return LibraryTable.GetAll();
            }
            string strJobId = m_jobId.Value.ToString();
            return JobTable.FindAll(record => record.GetString(FIELD_JOB_ID) == strJobId);
        }

        private string JobRecordId(string name)
        {
            return m_jobId.Value + "|" + name;
        }

        /// <summary>
        /// The colour bar names the job's record gives one side, by tier.
        /// </summary>
        private List<string> GetJobSideColorBarNames(bool bIsFront)
        {
            var names = new List<string>();
            if (!m_jobId.HasValue)
            {
                return names;
            }
            Record job = DataStore.Current.GetTable(JobDataSource.JOBS_TABLE).Get(m_jobId.Value.ToString());
            if (job == null)
            {
                return names;
            }
            foreach (Record bar in job.GetList(bIsFront ? "ColorBarsFront" : "ColorBarsBack"))
            {
                int iTier = bar.GetInt("Tier");
                while (names.Count <= iTier)
                {
                    names.Add(null);
                }
                names[iTier] = bar.GetString(FIELD_NAME);
            }
            return names;
        }

        private static bool NamesColorBar(Record job, string strList, string strName)
        {
            foreach (Record bar in job.GetList(strList))
            {
                if (string.Equals(bar.GetString(FIELD_NAME), strName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        internal Record ToRecord(ColorBarDefinition cbd, string strId)
        {
            var record = new Record(strId);
            if (m_jobId.HasValue)
            {
                record.Set(FIELD_JOB_ID, m_jobId.Value);
            }
            record.Set(FIELD_NAME, cbd.Name);
            record.Set("Type", cbd.ColorbarType);
            record.Set("Height", cbd.Height);
            record.Set("Width", cbd.StandardWidth);
            record.Set("X1", cbd.X1Position);
            record.Set("X2", cbd.X2Position);
            record.Set("Y1", cbd.Y1Position);
            record.Set("Y2", cbd.Y2Position);
            List<Record> patches = record.GetList(LIST_PATCHES);
            for (int i = 0; i < cbd.PatchCount; i++)
            {
                Patch patch = cbd.GetPatch(i);
                TPatchSignature signature = patch.GetTPatchSignature();
                var patchRecord = new Record(i.ToString());
                patchRecord.Set("Type", signature.PatchType);
                patchRecord.SetDoubles("InkWells", new double[] { signature.IInkWell1, signature.IInkWell2, signature.IInkWell3 });
                patchRecord.SetDoubles("Tints", new double[] { signature.ITintPercent1, signature.ITintPercent2, signature.ITintPercent3 });
                patchRecord.Set("Width", patch.WidthMM);
                patchRecord.Set("Height", patch.HeightMM);
                patchRecord.Set("Enabled", patch.Enabled);
                patchRecord.Set("Number", patch.PatchNumber);
                patches.Add(patchRecord);
            }
            return record;
        }

        internal static ColorBarDefinition ToColorBarDefinition(Record record)
        {
            var segment = new ColorBarSegment();
            foreach (Record patchRecord in record.GetList(LIST_PATCHES))
            {
                double[] inkWells = patchRecord.GetDoubles("InkWells");
                double[] tints = patchRecord.GetDoubles("Tints");
                var signature = new TPatchSignature(patchRecord.GetEnum("Type", EPatchType.Solid),
                    (int)Element(inkWells, 0), (int)Element(inkWells, 1), (int)Element(inkWells, 2),
                    Element(tints, 0), Element(tints, 1), Element(tints, 2));
                segment.Add(Patch.CreatePatch(signature, patchRecord.GetDouble("Width"), patchRecord.GetDouble("Height"),
                    patchRecord.GetBool("Enabled", true), patchRecord.GetInt("Number")));
            }

            var cbd = new ColorBarDefinition(record.GetString(FIELD_NAME, record.Id),
                record.GetEnum("Type", EColorbarType.NormalColorBar), string.Empty, record.GetDouble("Height"),
                record.GetDouble("Width"), segment, null);
            cbd.X1Position = record.GetDouble("X1");
            cbd.X2Position = record.GetDouble("X2");
            cbd.Y1Position = record.GetDouble("Y1");
            cbd.Y2Position = record.GetDouble("Y2");
            return cbd;
        }

        private static double Element(double[] values, int iIndex)
        {
            return iIndex < values.Length ? values[iIndex] : -1;
        }

        #endregion
    }
}
