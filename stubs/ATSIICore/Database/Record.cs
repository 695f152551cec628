// Part of the data store (DataStore.cs): one record, named fields of text plus named lists of
// nested records.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace ATSIICore.Database
{
    /// <summary>
    /// A record of a <see cref="RecordTable"/>: an id, fields (name to text; numbers, dates and
    /// lists of numbers are written in the invariant culture) and lists of nested records (the
    /// inks of a job, the patches of a colour bar ...). In the file:
    /// <code>&lt;Record id="7"&gt;&lt;Field name="Name"&gt;Job 7&lt;/Field&gt;&lt;List name="Inks"&gt;&lt;Record id="1"&gt;...&lt;/Record&gt;&lt;/List&gt;&lt;/Record&gt;</code>
    /// A record keeps the time of its last change in the field "Modified" (set when a field is set
    /// or a nested list is asked for, unless "Modified" itself is set); auto-archive goes by it.
    /// </summary>
    public class Record
    {
        internal const string RecordElement = "Record";

        /// <summary>The field that holds the time of the record's last change.</summary>
        public const string ModifiedField = "Modified";
        private const string FieldElement = "Field";
        private const string ListElement = "List";
        private static readonly CultureInfo s_invariant = CultureInfo.InvariantCulture;

        private readonly List<KeyValuePair<string, string>> _fields = new List<KeyValuePair<string, string>>();
        private readonly List<KeyValuePair<string, List<Record>>> _lists = new List<KeyValuePair<string, List<Record>>>();

        public Record(string id)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }
            Id = id;
            Touch();
        }

        public string Id { get; private set; }

        /// <summary>The text of the field (names compare without case); null when it is not set. Setting null removes it.</summary>
        public string this[string field]
        {
            get
            {
                int index = IndexOfField(field);
                return index < 0 ? null : _fields[index].Value;
            }
            set
            {
                SetField(field, value);
                if (!string.Equals(field, ModifiedField, StringComparison.OrdinalIgnoreCase))
                {
                    Touch();
                }
            }
        }

        private void SetField(string field, string value)
        {
            int index = IndexOfField(field);
            if (value == null)
            {
                if (index >= 0)
                {
                    _fields.RemoveAt(index);
                }
            }
            else if (index >= 0)
            {
                _fields[index] = new KeyValuePair<string, string>(_fields[index].Key, value);
            }
            else
            {
                _fields.Add(new KeyValuePair<string, string>(field, value));
            }
        }

        /// <summary>Records now as the time of the last change.</summary>
        private void Touch()
        {
            SetField(ModifiedField, DateTime.Now.ToString("o", s_invariant));
        }

        public IList<string> FieldNames
        {
            get { return _fields.Select(f => f.Key).ToList(); }
        }

        public IList<string> ListNames
        {
            get { return _lists.Select(l => l.Key).ToList(); }
        }

        public bool Has(string field)
        {
            return IndexOfField(field) >= 0;
        }

        /// <summary>Sets a field from a number, bool, date, enum or text, written in the invariant culture.</summary>
        public void Set(string field, object value)
        {
            this[field] = Format(value);
        }

        public string GetString(string field, string defaultValue = null)
        {
            return this[field] ?? defaultValue;
        }

        public int GetInt(string field, int defaultValue = 0)
        {
            int value;
            string text = this[field];
            return text != null && int.TryParse(text, NumberStyles.Integer, s_invariant, out value) ? value : defaultValue;
        }

        public long GetLong(string field, long defaultValue = 0)
        {
            long value;
            string text = this[field];
            return text != null && long.TryParse(text, NumberStyles.Integer, s_invariant, out value) ? value : defaultValue;
        }

        public double GetDouble(string field, double defaultValue = 0.0)
        {
            double value;
            string text = this[field];
            return text != null && double.TryParse(text, NumberStyles.Float, s_invariant, out value) ? value : defaultValue;
        }

        public bool GetBool(string field, bool defaultValue = false)
        {
            bool value;
            string text = this[field];
            return text != null && bool.TryParse(text, out value) ? value : defaultValue;
        }

        public DateTime GetDateTime(string field, DateTime defaultValue)
        {
            DateTime value;
            string text = this[field];
            return text != null && DateTime.TryParse(text, s_invariant, DateTimeStyles.RoundtripKind, out value) ? value : defaultValue;
        }

        /// <summary>An enum field by name (or number); the default when absent or not a value of the enum.</summary>
        public T GetEnum<T>(string field, T defaultValue) where T : struct
        {
            T value;
            string text = this[field];
            return text != null && Enum.TryParse(text, true, out value) ? value : defaultValue;
        }

        /// <summary>A list of numbers written as one field separated by spaces (spectra, densities ...); empty when absent.</summary>
        public double[] GetDoubles(string field)
        {
            string text = this[field];
            if (string.IsNullOrEmpty(text))
            {
                return new double[0];
            }
            return text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                       .Select(t => double.Parse(t, NumberStyles.Float, s_invariant)).ToArray();
        }

        public void SetDoubles(string field, IEnumerable<double> values)
        {
            this[field] = values == null ? null : string.Join(" ", values.Select(v => v.ToString("R", s_invariant)));
        }

        /// <summary>The nested records of that list (names compare without case); an empty list is created when there is none.</summary>
        public List<Record> GetList(string name)
        {
            foreach (KeyValuePair<string, List<Record>> list in _lists)
            {
                if (string.Equals(list.Key, name, StringComparison.OrdinalIgnoreCase))
                {
                    // The caller may change the list's records.
                    Touch();
                    return list.Value;
                }
            }
            var records = new List<Record>();
            _lists.Add(new KeyValuePair<string, List<Record>>(name, records));
            Touch();
            return records;
        }

        public void RemoveList(string name)
        {
            if (_lists.RemoveAll(l => string.Equals(l.Key, name, StringComparison.OrdinalIgnoreCase)) > 0)
            {
                Touch();
            }
        }

        /// <summary>A deep copy, under the same id or a new one.</summary>
        public Record Clone(string newId = null)
        {
            Record copy = FromXml(ToXml());
            if (newId != null)
            {
                copy.Id = newId;
            }
            return copy;
        }

        internal XElement ToXml()
        {
            var element = new XElement(RecordElement, new XAttribute("id", Id));
            foreach (KeyValuePair<string, string> field in _fields)
            {
                element.Add(new XElement(FieldElement, new XAttribute("name", field.Key), field.Value));
            }
            foreach (KeyValuePair<string, List<Record>> list in _lists)
            {
                element.Add(new XElement(ListElement, new XAttribute("name", list.Key), list.Value.Select(r => r.ToXml())));
            }
            return element;
        }

        internal static Record FromXml(XElement element)
        {
            XAttribute id = element.Attribute("id");
            if (id == null)
            {
                throw new ExceptionInvalidData("A record without an id.");
            }
            var record = new Record(id.Value);
            foreach (XElement child in element.Elements())
            {
                XAttribute name = child.Attribute("name");
                if (name == null)
                {
                    continue;
                }
                if (child.Name.LocalName == FieldElement)
                {
                    record.SetField(name.Value, child.Value);
                }
                else if (child.Name.LocalName == ListElement)
                {
                    record._lists.Add(new KeyValuePair<string, List<Record>>(name.Value, child.Elements(RecordElement).Select(FromXml).ToList()));
                }
            }
            return record;
        }

        private static string Format(object value)
        {
            if (value == null)
            {
                return null;
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("o", s_invariant);
            }
            if (value is double)
            {
                return ((double)value).ToString("R", s_invariant);
            }
            if (value is float)
            {
                return ((float)value).ToString("R", s_invariant);
            }
            var formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(null, s_invariant) : value.ToString();
        }

        private int IndexOfField(string field)
        {
            for (int i = 0; i < _fields.Count; i++)
            {
                if (string.Equals(_fields[i].Key, field, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
