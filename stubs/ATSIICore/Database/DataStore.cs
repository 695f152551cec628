// The data store that stands where the maker's SQL Server database stood (DESIGN.md "No SQL Server
// here"): tables of records keyed by id, each table kept in one XML file under the data folder.
using System;
using System.Collections.Generic;
using System.IO;

namespace ATSIICore.Database
{
    /// <summary>
    /// A folder of tables. <c>GetTable("Jobs")</c> is the file <c>&lt;folder&gt;/Jobs.xml</c>; a table
    /// is read from its file on first use and written back by <see cref="RecordTable.Save"/>.
    /// The data sources (jobs, projects, sheets, presses, colour bars, targets and tolerances,
    /// colour libraries, default settings) keep their records here; auto-archive moves old records
    /// into the archive tables (<see cref="GetArchiveTable"/>).
    /// </summary>
    public class DataStore
    {
        /// <summary>The name an archive table gets after the table it archives.</summary>
        public const string ArchiveSuffix = "Archive";

        private static readonly object s_lock = new object();
        private static DataStore s_current;

        private readonly Dictionary<string, RecordTable> _tables =
            new Dictionary<string, RecordTable>(StringComparer.OrdinalIgnoreCase);

        public DataStore(string folder)
        {
            if (string.IsNullOrEmpty(folder))
            {
                throw new ArgumentException("The data store needs a folder.", "folder");
            }
            Folder = folder;
        }

        /// <summary>The folder the table files live in (created when the first table is saved).</summary>
        public string Folder { get; private set; }

        /// <summary>
        /// The store the program works with. The start code sets it to the data folder that
        /// FileLocationHelper names; until then it is the folder "Data" beside the program.
        /// </summary>
        public static DataStore Current
        {
            get
            {
                lock (s_lock)
                {
                    if (s_current == null)
                    {
                        s_current = new DataStore(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"));
                    }
                    return s_current;
                }
            }
            set
            {
                lock (s_lock)
                {
                    s_current = value;
                }
            }
        }

        /// <summary>The table of that name; the same object on every call.</summary>
        public RecordTable GetTable(string name)
        {
            lock (_tables)
            {
                RecordTable table;
                if (!_tables.TryGetValue(name, out table))
                {
                    table = new RecordTable(name, FindFile(name));
                    _tables.Add(name, table);
                }
                return table;
            }
        }

        // The file of a table; an existing file whose name differs only in case is taken, so that
        // table names compare without case on every file system.
        private string FindFile(string name)
        {
            string path = Path.Combine(Folder, name + ".xml");
            if (!File.Exists(path) && Directory.Exists(Folder))
            {
                foreach (string file in Directory.GetFiles(Folder, "*.xml"))
                {
                    if (string.Equals(Path.GetFileName(file), name + ".xml", StringComparison.OrdinalIgnoreCase))
                    {
                        return file;
                    }
                }
            }
            return path;
        }

        /// <summary>The table that takes the archived records of the table of that name.</summary>
        public RecordTable GetArchiveTable(string name)
        {
            return GetTable(name + ArchiveSuffix);
        }

        /// <summary>The names of the tables that have a file in the folder.</summary>
        public IList<string> GetTableNames()
        {
            var names = new List<string>();
            if (Directory.Exists(Folder))
            {
                foreach (string file in Directory.GetFiles(Folder, "*.xml"))
                {
                    names.Add(Path.GetFileNameWithoutExtension(file));
                }
            }
            names.Sort(StringComparer.OrdinalIgnoreCase);
            return names;
        }

        /// <summary>
        /// Moves the records of a table that match into its archive table and saves both; returns
        /// how many were moved.
        /// </summary>
        public int Archive(string tableName, Predicate<Record> isOld)
        {
            RecordTable table = GetTable(tableName);
            RecordTable archive = GetArchiveTable(tableName);
            int moved = table.MoveTo(archive, isOld);
            if (moved > 0)
            {
                archive.Save();
                table.Save();
            }
            return moved;
        }
    }
}
