// Replacement for the maker's ATSIICore.Database.DBDatabaseScriptRunner, written from this program's calls: where the
// maker ran SQL scripts against the database, this runs the archive moves against the data store (DataStore.cs).
using System;
using System.Collections.Generic;
using System.Linq;

namespace ATSIICore.Database
{
    /// <summary>Moves records of a table into the table's archive: those last changed before a date, or those that belong to records moved.</summary>
    public class DBDatabaseScriptRunner
    {
        /// <summary>Moves the records last changed before the cutoff and saves both tables; returns the ids moved.</summary>
        public virtual IList<string> MoveRecordsModifiedBefore(DataStore store, string tableName, DateTime cutoff)
        {
            List<string> ids = store.GetTable(tableName)
                .FindAll(record => record.GetDateTime(Record.ModifiedField, DateTime.MaxValue) < cutoff)
                .Select(record => record.Id).ToList();
            var idSet = new HashSet<string>(ids, StringComparer.OrdinalIgnoreCase);
            store.Archive(tableName, record => idSet.Contains(record.Id));
            return ids;
        }

        /// <summary>Moves the records whose field names one of the ids (the sheets of archived jobs); returns how many moved.</summary>
        public virtual int MoveRecordsReferencing(DataStore store, string tableName, string field, ICollection<string> ids)
        {
            var idSet = new HashSet<string>(ids, StringComparer.OrdinalIgnoreCase);
            return store.Archive(tableName, record => record[field] != null && idSet.Contains(record[field]));
        }
    }
}
