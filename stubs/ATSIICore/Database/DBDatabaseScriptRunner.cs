// Replacement for the maker's ATSIICore.Database.DBDatabaseScriptRunner, written from this program's calls: where the
// maker ran SQL scripts against the database, this runs the archive move against the data store (DataStore.cs).
using System;

namespace ATSIICore.Database
{
    /// <summary>Moves the records of one table that were last modified before a date into the table's archive.</summary>
    public class DBDatabaseScriptRunner
    {
        /// <summary>The field a record keeps its last change in (written with Record.Set, read as a date).</summary>
        public const string ModifiedField = "Modified";

        /// <summary>Moves the records and saves both tables; returns how many moved.</summary>
        public virtual int MoveRecordsModifiedBefore(DataStore store, string tableName, DateTime cutoff)
        {
            return store.Archive(tableName, record => record.Has(ModifiedField)
                                                     && record.GetDateTime(ModifiedField, DateTime.MaxValue) < cutoff);
        }
    }
}
