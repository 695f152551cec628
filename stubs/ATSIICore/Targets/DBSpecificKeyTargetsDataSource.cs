// Replacement for the maker's ATSIICore.Targets.DBSpecificKeyTargetsDataSource, written from this program's calls.
using System.Globalization;
using ATSIICore.Database;
using ATSIICore.TargetTolerance;

namespace ATSIICore.Targets
{
    /// <summary>
    /// Targets set for single ink keys (zones) of a colour, in the data store table
    /// "SpecificKeyTargets": one record per job, colour, attribute and key, with the fields JobID,
    /// ColorName, ColorGroupName, Attribute, Key, Target.
    /// </summary>
    public class DBSpecificKeyTargetsDataSource
    {
        public const string TABLE = "SpecificKeyTargets";

        public virtual void StoreSpecificKeyTarget(int iKey, double dTarget, string strColorName, string strColorGroupName,
            int iJobID, EAttributeType eAttr)
        {
            RecordTable table = DataStore.Current.GetTable(TABLE);
            Record record = table.GetOrAdd(string.Format(CultureInfo.InvariantCulture, "{0}|{1}|{2}|{3}|{4}",
                iJobID, strColorGroupName, strColorName, eAttr, iKey));
            record.Set("JobID", iJobID);
            record.Set("ColorName", strColorName);
            record.Set("ColorGroupName", strColorGroupName);
            record.Set("Attribute", eAttr);
            record.Set("Key", iKey);
            record.Set("Target", dTarget);
            table.Save();
        }

        public virtual void DeleteAllSpecificKeyTargetsForColor(string strColorName, string strColorGroupName, int iJobID,
            EAttributeType eAttr)
        {
            RecordTable table = DataStore.Current.GetTable(TABLE);
            table.RemoveAll(r => r.GetInt("JobID") == iJobID && r["ColorName"] == strColorName
                && r["ColorGroupName"] == strColorGroupName && r.GetEnum("Attribute", EAttributeType.Unknown) == eAttr);
            table.Save();
        }

        /// <summary>
        /// Gives the colours of a job loaded again their stored key targets, on each side whose
        /// tolerance of the attribute takes key targets (the job's TarTols records are read back
        /// so too).
        /// </summary>
        internal static void ReadSpecificKeyTargets(DataStore store, int iJobID, TarTolsWrapper tarTols)
        {
            foreach (Record record in store.GetTable(TABLE).FindAll(r => r.GetInt("JobID", -1) == iJobID))
            {
                foreach (bool bFront in new[] { true, false })
                {
                    var tarTol = tarTols.FindTarTol(record.GetString("ColorName"), record.GetEnum("Attribute", EAttributeType.Unknown),
                        bFront) as ATSII.TarTols.TarTolRetarget;
                    if (tarTol != null)
                        tarTol.SetSpecificKeyTarget(record.GetInt("Key"), record.GetDouble("Target"));
                }
            }
        }
    }
}
