// Replacement for the maker's ATSIICore.Database.AutoArchive.ArchiveModel, written from this program's calls: archives
// old records of the data store (the "connection" is the store itself).
using System;
using System.Collections.Generic;
using AlraLio.Utility.Database;
using ATSIICore.Database.Version;

namespace ATSIICore.Database.AutoArchive
{
    public class ArchiveModel
    {
        private readonly DBArchiveDataSource _dataSource;
        private readonly ScriptUtility _scriptUtility;
        private readonly DBVersionUpdater _versionUpdater;
        private DataStore _store;

        public ArchiveModel(DBArchiveDataSource dataSource, ScriptUtility scriptUtility, DBVersionUpdater versionUpdater)
        {
            _dataSource = dataSource;
            _scriptUtility = scriptUtility;
            _versionUpdater = versionUpdater;
        }

        /// <summary>The store to archive in.</summary>
        public virtual void SetConnection(DataStore store)
        {
            _store = store;
        }

        public virtual DataStore Store
        {
            get { return _store; }
        }

        /// <summary>
        /// Brings the store to the current version, then moves the records of the tables that were
        /// last changed before the cutoff, and the records of the dependent tables (table, field
        /// naming the record) that belong to them, into their archive tables; returns how many
        /// moved per table.
        /// </summary>
        public virtual IDictionary<string, int> Archive(IEnumerable<string> tableNames, IEnumerable<KeyValuePair<string, string>> dependentTables, DateTime cutoff)
        {
            if (_store == null)
            {
                throw new InvalidOperationException("The archive model has no data store.");
            }
            _versionUpdater.UpdateVersion(_store);
            return _dataSource.ArchiveRecordsModifiedBefore(_store, tableNames, dependentTables, cutoff);
        }
    }
}
