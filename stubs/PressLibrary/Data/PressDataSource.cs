// Replacement for the maker's PressLibrary.Data.PressDataSource, written from this program's calls.
using System;
using ATSIICore.Database;
using PressInterface;

namespace PressLibrary.Data
{
    /// <summary>
    /// The presses kept in the data store: table "Presses", one record per press, found by its
    /// "Name", with Description, PressType (an EPressType name), InkUnits, ZoneWidth and
    /// AlleyZoneWidth (mm), ZoneCount, TopZoneAscending, BottomZoneAscending and TumblerLocation.
    /// </summary>
    public class PressDataSource
    {
        public const string PRESSES_TABLE = "Presses";

        private readonly DataStore m_store;

        protected PressDataSource()
            : this(DataStore.Current)
        {
        }

        public PressDataSource(DataStore store)
        {
            if (store == null)
                throw new ArgumentNullException("store");
            m_store = store;
        }

        /// <summary>
        /// The press of that name; ApplicationException when the store holds none.
        /// </summary>
        public virtual Press LoadPress(string strPressName)
        {
            Record record = string.IsNullOrEmpty(strPressName) ? null : m_store.GetTable(PRESSES_TABLE).FindBy("Name", strPressName);
            if (record == null)
                throw new ApplicationException(string.Format("The press \"{0}\" is not in the press library.", strPressName));

            return ReadPress(record);
        }

        /// <summary>The press a record keeps (the fields above).</summary>
        internal static Press ReadPress(Record record)
        {
            return PressFactory.Create(
                record.GetString("Name", string.Empty),
                record.GetString("Description", string.Empty),
                record.GetEnum("PressType", EPressType.Single),
                record.GetInt("InkUnits", 0),
                record.GetDouble("ZoneWidth", 0.0),
                record.GetDouble("AlleyZoneWidth", 0.0),
                record.GetInt("ZoneCount", 0),
                record.GetBool("TopZoneAscending", true),
                record.GetBool("BottomZoneAscending", true),
                record.GetInt("TumblerLocation", -1));
        }

        /// <summary>Writes the press into the record as the press library keeps one (a job keeps the press a job file gave).</summary>
        internal static void WritePress(Record record, Press press)
        {
            record.Set("Name", press.GetPressName());
            record.Set("Description", press.Description);
            record.Set("PressType", press.GetPressType());
            record.Set("InkUnits", press.GetInkUnits());
            record.Set("ZoneWidth", press.ZoneWidth);
            record.Set("AlleyZoneWidth", press.AlleyZoneWidth);
            record.Set("ZoneCount", press.ZoneCount);
            record.Set("TopZoneAscending", press.UseTopZoneAscending());
            record.Set("BottomZoneAscending", !(press is PressSuperPerfected) || ((PressSuperPerfected)press).UseBottomZoneAscending());
            record.Set("TumblerLocation", press is PressPerfected ? ((PressPerfected)press).TumblerLocation : -1);
        }
    }
}
