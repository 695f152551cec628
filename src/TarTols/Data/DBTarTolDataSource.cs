using System.Collections.Generic;
using System.Globalization;
using ATSIICore;
using ATSIICore.Database;
using ATSIICore.TargetTolerance;

namespace ATSII.TarTols.Data
{
    /// <summary>
    /// The targets and tolerances of one job in the data store, table "TarTols": one record per
    /// job, colour, attribute and measurement condition, with the fields JobID, ColorName,
    /// ColorGroupName, Attribute, MeasurementCondition, Target, ActionTolerance, ControlTolerance.
    /// </summary>
    public class DBTarTolDataSource
    {
        public const string TABLE = "TarTols";

        private readonly int m_iJobID;

        public DBTarTolDataSource(int iJobID)
        {
            m_iJobID = iJobID;
        }

        /// <summary>
        /// For mocks.
        /// </summary>
        protected DBTarTolDataSource()
        {
        }

        /// <summary>
        /// Stores each entry (one per measurement condition) under the colour and attribute,
        /// replacing what was stored for them.
        /// </summary>
        public virtual void StoreTarTolData(List<TarTolData> tarTolData, string strColorName, string strColorGroupName, EAttributeType eAttr)
        {
            RecordTable table = DataStore.Current.GetTable(TABLE);
            foreach (TarTolData entry in tarTolData)
            {
                string id = string.Format(CultureInfo.InvariantCulture, "{0}|{1}|{2}|{3}", m_iJobID, strColorName, eAttr, entry.MeasurementCondition);
                Record record = table.GetOrAdd(id);
                record.Set("JobID", m_iJobID);
                record.Set("ColorName", strColorName);
                record.Set("ColorGroupName", strColorGroupName);
                record.Set("Attribute", eAttr);
                record.Set("MeasurementCondition", entry.MeasurementCondition);
                record.Set("Target", entry.Target);
                record.Set("ActionTolerance", entry.ActionTolerance);
                record.Set("ControlTolerance", entry.ControlTolerance);
            }
            table.Save();
        }
    }
}
