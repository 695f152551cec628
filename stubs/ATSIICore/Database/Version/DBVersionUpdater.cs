// Replacement for the maker's ATSIICore.Database.Version.DBVersionUpdater, written from this program's calls: keeps the
// version of the data store's record format in the store (table "Version").
namespace ATSIICore.Database.Version
{
    public class DBVersionUpdater
    {
        public const string VersionTable = "Version";
        public const string StoreRecordId = "Store";

        /// <summary>The record format this program writes.</summary>
        public const int CurrentVersion = 1;

        /// <summary>The version the store was written with; 0 for a store that has none yet.</summary>
        public virtual int GetVersion(DataStore store)
        {
            Record record = store.GetTable(VersionTable).Get(StoreRecordId);
            return record == null ? 0 : record.GetInt("Version");
        }

        /// <summary>Stamps the store with the current version (nothing else has changed in the format so far).</summary>
        public virtual void UpdateVersion(DataStore store)
        {
            if (GetVersion(store) == CurrentVersion)
            {
                return;
            }
            RecordTable table = store.GetTable(VersionTable);
            table.GetOrAdd(StoreRecordId).Set("Version", CurrentVersion);
            table.Save();
        }
    }
}
