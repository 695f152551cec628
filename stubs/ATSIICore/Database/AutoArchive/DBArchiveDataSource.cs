// Replacement for the maker's ATSIICore.Database.AutoArchive.DBArchiveDataSource, written from this program's calls:
// the tables auto-archive works on.
using System;
using System.Collections.Generic;

namespace ATSIICore.Database.AutoArchive
{
    /// <summary>Archives the given tables of a store, record by record, through the script runner.</summary>
    public class DBArchiveDataSource
    {
        private readonly DBDatabaseScriptRunner _scriptRunner;

        public DBArchiveDataSource(DBDatabaseScriptRunner scriptRunner)
        {
            _scriptRunner = scriptRunner;
        }

        /// <summary>Moves the records changed before the cutoff into the archive tables; returns how many moved per table.</summary>
        public virtual IDictionary<string, int> ArchiveRecordsModifiedBefore(DataStore store, IEnumerable<string> tableNames, DateTime cutoff)
        {
            var moved = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            foreach (string tableName in tableNames)
            {
                moved[tableName] = _scriptRunner.MoveRecordsModifiedBefore(store, tableName, cutoff);
            }
            return moved;
        }
    }
}
