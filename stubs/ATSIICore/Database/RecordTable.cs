// Part of the data store (DataStore.cs): one table of records keyed by id, kept in one XML file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace ATSIICore.Database
{
    /// <summary>
    /// Records keyed by id (ids compare without case), in the order they were added. The file is
    /// read on first use; <see cref="Save"/> writes it (through a temporary file, so a failed write
    /// leaves the old file). A file that can't be read raises <see cref="ExceptionInvalidData"/>.
    /// All members lock the table, so the instrument thread and the UI thread may share it.
    /// </summary>
    public class RecordTable
    {
        private const string TableElement = "Table";
        private readonly object _lock = new object();
        private readonly List<Record> _records = new List<Record>();
        private readonly Dictionary<string, Record> _byId = new Dictionary<string, Record>(StringComparer.OrdinalIgnoreCase);
        private bool _loaded;

        public RecordTable(string name, string filePath)
        {
            Name = name;
            FilePath = filePath;
        }

        public string Name { get; private set; }

        public string FilePath { get; private set; }

        public int Count
        {
            get
            {
                lock (_lock)
                {
                    EnsureLoaded();
                    return _records.Count;
                }
            }
        }

        /// <summary>The records, in order; a copy of the list (the records themselves are shared).</summary>
        public List<Record> GetAll()
        {
            lock (_lock)
            {
                EnsureLoaded();
                return new List<Record>(_records);
            }
        }

        /// <summary>The records that match, in order.</summary>
        public List<Record> FindAll(Predicate<Record> match)
        {
            lock (_lock)
            {
                EnsureLoaded();
                return _records.FindAll(match);
            }
        }

        /// <summary>The first record that matches, or null.</summary>
        public Record FindFirst(Predicate<Record> match)
        {
            lock (_lock)
            {
                EnsureLoaded();
                return _records.Find(match);
            }
        }

        /// <summary>The first record whose field has that value (compared without case), or null.</summary>
        public Record FindBy(string field, string value)
        {
            return FindFirst(r => string.Equals(r[field], value, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The record with that id, or null.</summary>
        public Record Get(string id)
        {
            lock (_lock)
            {
                EnsureLoaded();
                Record record;
                _byId.TryGetValue(id, out record);
                return record;
            }
        }

        public bool Contains(string id)
        {
            return Get(id) != null;
        }

        /// <summary>The record with that id; a new empty one is added when there is none.</summary>
        public Record GetOrAdd(string id)
        {
            lock (_lock)
            {
                EnsureLoaded();
                Record record;
                if (!_byId.TryGetValue(id, out record))
                {
                    record = new Record(id);
                    AddLoaded(record);
                }
                return record;
            }
        }

        /// <summary>Adds the record, or replaces the one with its id (keeping its place).</summary>
        public void Put(Record record)
        {
            lock (_lock)
            {
                EnsureLoaded();
                Record old;
                if (_byId.TryGetValue(record.Id, out old))
                {
                    _records[_records.IndexOf(old)] = record;
                    _byId[record.Id] = record;
                }
                else
                {
                    AddLoaded(record);
                }
            }
        }

        /// <summary>Adds a new record under the next free number id (1, 2, 3 ...) and returns it.</summary>
        public Record AddNew()
        {
            lock (_lock)
            {
                EnsureLoaded();
                var record = new Record(NextId().ToString(CultureInfo.InvariantCulture));
                AddLoaded(record);
                return record;
            }
        }

        /// <summary>One more than the largest id that is a whole number (1 for a table without one).</summary>
        public int NextId()
        {
            lock (_lock)
            {
                EnsureLoaded();
                int max = 0;
                foreach (Record record in _records)
                {
                    int id;
                    if (int.TryParse(record.Id, NumberStyles.Integer, CultureInfo.InvariantCulture, out id) && id > max)
                    {
                        max = id;
                    }
                }
                return max + 1;
            }
        }

        public bool Remove(string id)
        {
            lock (_lock)
            {
                EnsureLoaded();
                Record record;
                if (!_byId.TryGetValue(id, out record))
                {
                    return false;
                }
                _byId.Remove(id);
                _records.Remove(record);
                return true;
            }
        }

        /// <summary>Removes the records that match; returns them.</summary>
        public List<Record> RemoveAll(Predicate<Record> match)
        {
            lock (_lock)
            {
                EnsureLoaded();
                List<Record> removed = _records.FindAll(match);
                foreach (Record record in removed)
                {
                    _records.Remove(record);
                    _byId.Remove(record.Id);
                }
                return removed;
            }
        }

        public void Clear()
        {
            lock (_lock)
            {
                _records.Clear();
                _byId.Clear();
                _loaded = true;
            }
        }

        /// <summary>
        /// Moves the records that match into the other table (replacing records of the same id
        /// there); returns how many moved. Neither table is saved.
        /// </summary>
        public int MoveTo(RecordTable target, Predicate<Record> match)
        {
            List<Record> moved = RemoveAll(match);
            foreach (Record record in moved)
            {
                target.Put(record);
            }
            return moved.Count;
        }

        /// <summary>Reads the file again, dropping changes not saved.</summary>
        public void Reload()
        {
            lock (_lock)
            {
                _loaded = false;
                EnsureLoaded();
            }
        }

        /// <summary>Writes the table to its file.</summary>
        public void Save()
        {
            lock (_lock)
            {
                EnsureLoaded();
                var root = new XElement(TableElement, new XAttribute("name", Name));
                foreach (Record record in _records)
                {
                    root.Add(record.ToXml());
                }
                string folder = Path.GetDirectoryName(FilePath);
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                string temp = FilePath + ".tmp";
                new XDocument(root).Save(temp);
                if (File.Exists(FilePath))
                {
                    File.Delete(FilePath);
                }
                File.Move(temp, FilePath);
            }
        }

        private void AddLoaded(Record record)
        {
            _records.Add(record);
            _byId.Add(record.Id, record);
        }

        private void EnsureLoaded()
        {
            if (_loaded)
            {
                return;
            }
            _records.Clear();
            _byId.Clear();
            if (File.Exists(FilePath))
            {
                try
                {
                    XElement root = XDocument.Load(FilePath).Root;
                    if (root == null || root.Name.LocalName != TableElement)
                    {
                        throw new ExceptionInvalidData("The file " + FilePath + " holds no table.");
                    }
                    foreach (XElement element in root.Elements(Record.RecordElement))
                    {
                        Record record = Record.FromXml(element);
                        if (_byId.ContainsKey(record.Id))
                        {
                            throw new ExceptionInvalidData("The file " + FilePath + " holds the id " + record.Id + " twice.");
                        }
                        AddLoaded(record);
                    }
                }
                catch (XmlException e)
                {
                    throw new ExceptionInvalidData("The file " + FilePath + " can't be read: " + e.Message, e);
                }
            }
            _loaded = true;
        }
    }
}
