// Replacement for the maker's ATSIICore.Database.AutoArchive.ArchiveCommandBuilder, written from this program's calls:
// reads when and what to archive from the settings file AutoArchive.ini.
using System;
using System.Collections.Generic;
using System.Globalization;
using AlraLio.Utility.Application;
using AlraLio.Utility.FileIO;
using AlraLio.Utility.IniFile;
using ATSIICore.JobUpdater;

namespace ATSIICore.Database.AutoArchive
{
    /// <summary>
    /// AutoArchive.ini, section [AutoArchive]: Enabled (default true), ArchiveAfterDays (records
    /// not changed for this many days are archived, default 365), IntervalDays (days between two
    /// runs, default 7), Tables (comma separated, default Jobs), DependentTables (Table:Field, comma
    /// separated: records of the table whose field names an archived record go with it; default
    /// Sheets:JobID) and LastArchive (the date of the last run, written by the launcher).
    /// </summary>
    public class ArchiveCommandBuilder
    {
        public const string IniFileName = "AutoArchive.ini";
        private const string Section = "AutoArchive";
        private const string DateFormat = "yyyy-MM-dd";

        private readonly INIFileFactory _iniFileFactory;
        private readonly EApplicationType _applicationType;
        private readonly FileUtility _fileUtility;
        private readonly RegistryUtility _registryUtility;

        public ArchiveCommandBuilder(INIFileFactory iniFileFactory, EApplicationType applicationType, FileUtility fileUtility, RegistryUtility registryUtility)
        {
            _iniFileFactory = iniFileFactory;
            _applicationType = applicationType;
            _fileUtility = fileUtility;
            _registryUtility = registryUtility;
        }

        public virtual bool IsEnabled()
        {
            return GetIniFile().GetBool(Section, "Enabled", true);
        }

        /// <summary>Enabled, and the last run is IntervalDays or more ago (or there was none).</summary>
        public virtual bool IsArchiveDue(DateTime now)
        {
            if (!IsEnabled())
            {
                return false;
            }
            DateTime? last = GetLastArchiveDate();
            return last == null || (now.Date - last.Value.Date).TotalDays >= GetIniFile().GetInt(Section, "IntervalDays", 7);
        }

        /// <summary>Records changed before this date are archived.</summary>
        public virtual DateTime GetCutoffDate(DateTime now)
        {
            return now.Date.AddDays(-Math.Max(0, GetIniFile().GetInt(Section, "ArchiveAfterDays", 365)));
        }

        public virtual IList<string> GetTableNames()
        {
            var names = new List<string>();
            foreach (string name in GetIniFile().GetString(Section, "Tables", "Jobs").Split(','))
            {
                if (name.Trim().Length > 0)
                {
                    names.Add(name.Trim());
                }
            }
            return names;
        }

        public virtual IList<KeyValuePair<string, string>> GetDependentTables()
        {
            var dependents = new List<KeyValuePair<string, string>>();
            foreach (string entry in GetIniFile().GetString(Section, "DependentTables", "Sheets:JobID").Split(','))
            {
                string[] parts = entry.Split(':');
                if (parts.Length == 2 && parts[0].Trim().Length > 0 && parts[1].Trim().Length > 0)
                {
                    dependents.Add(new KeyValuePair<string, string>(parts[0].Trim(), parts[1].Trim()));
                }
            }
            return dependents;
        }

        public virtual DateTime? GetLastArchiveDate()
        {
            DateTime date;
            string text = GetIniFile().GetString(Section, "LastArchive", string.Empty);
            if (DateTime.TryParseExact(text, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return date;
            }
            return null;
        }

        public virtual void SetLastArchiveDate(DateTime date)
        {
            GetIniFile().SetValue(Section, "LastArchive", date.ToString(DateFormat, CultureInfo.InvariantCulture));
        }

        private IINIFile GetIniFile()
        {
            return _iniFileFactory.CreateINIFile(IniFileName);
        }
    }
}
