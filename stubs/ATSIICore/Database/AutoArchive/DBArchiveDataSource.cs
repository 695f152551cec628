// Replacement for the maker's ATSIICore.Database.AutoArchive.DBArchiveDataSource, written from this program's calls:
// the tables auto-archive works on.
using System;
using System.Collections.Generic;

namespace ATSIICore.Database.AutoArchive
{
    /// <summary>
    /// Archives whole records: those of the main tables (jobs) not changed since the cutoff, then
    /// the records of the dependent tables that belong to them (a job's sheets, by their job id).
    /// </summary>
    public class DBArchiveDataSource
    {
        private readonly DBDatabaseScriptRunner _scriptRunner;

        public DBArchiveDataSource(DBDatabaseScriptRunner scriptRunner)
        {
            _scriptRunner = scriptRunner;
        }

        /// <summary>Returns how many records moved per table.</summary>
        public virtual IDictionary<string, int> ArchiveRecordsModifiedBefore(DataStore store, IEnumerable<string> tableNames,
            IEnumerable<KeyValuePair<string, string>> dependentTables, DateTime cutoff)
        {
            var moved = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            var movedIds = new List<string>();
            foreach (string tableName in tableNames)
            {
                IList<string> ids = _scriptRunner.MoveRecordsModifiedBefore(store, tableName, cutoff);
                moved[tableName] = ids.Count;
                movedIds.AddRange(ids);
            }
            foreach (KeyValuePair<string, string> dependent in dependentTables)
            {
                moved[dependent.Key] = movedIds.Count == 0 ? 0 : _scriptRunner.MoveRecordsReferencing(store, dependent.Key, dependent.Value, movedIds);
            }
            return moved;
        }
    }
}
