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

            return PressFactory.Create(
                record.GetString("Name", strPressName),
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
    }
}
