// Replacement for the maker's ATSIICore.DefaultSettings.DefaultSettingsDataSourceFactory, written from this program's calls.
using System;
using System.Globalization;
using System.Linq;
using AlraLio.ColorEnumerations;
using ATSIICore.Database;
using ATSIICore.TargetTolerance;
using ColorBar;

namespace ATSIICore.DefaultSettings
{
    public class DefaultSettingsDataSourceFactory
    {
        public IDBDefaultSettingsDataSource CreateDefaultSettingsDataSource()
        {
            return new DBDefaultSettingsDataSource(DataStore.Current);
        }

        /// <summary>
        /// Default targets and tolerances in the data store table DefaultTargetTolerances, one
        /// record per attribute, patch type and measurement condition (fields Attribute, PatchType,
        /// Condition, Target, ActionTolerance, ControlTolerance). A combination asked for the first
        /// time is stored with the program's defaults for that kind of attribute, so it can be
        /// edited in the store afterwards.
        /// </summary>
        private sealed class DBDefaultSettingsDataSource : IDBDefaultSettingsDataSource
        {
            private const string Table = "DefaultTargetTolerances";

            private readonly DataStore _store;

            public DBDefaultSettingsDataSource(DataStore store)
            {
                _store = store;
            }

            public TarTolData LoadDefaultTargetTolerance(EAttributeType eAttr, EPatchType ePatchType, DeviceMeasurementCondition measCond)
            {
                RecordTable table = _store.GetTable(Table);
                string attribute = eAttr.ToString();
                string patchType = ePatchType.ToString();
                string condition = measCond.ToString();
                Record record = table.FindFirst(r =>
                    r.GetEnum("Attribute", EAttributeType.Unknown) == eAttr &&
                    r.GetEnum("PatchType", EPatchType.Solid) == ePatchType &&
                    r.GetEnum("Condition", DeviceMeasurementCondition.Unknown) == measCond);
                if (record == null)
                {
                    double action;
                    double control;
                    GetProgramDefaults(eAttr, out action, out control);
                    record = table.AddNew();
                    record.Set("Attribute", attribute);
                    record.Set("PatchType", patchType);
                    record.Set("Condition", condition);
                    record.Set("Target", 0.0);
                    record.Set("ActionTolerance", action);
                    record.Set("ControlTolerance", control);
                    table.Save();
                }
                return new TarTolData(record.GetDouble("ActionTolerance"), record.GetDouble("ControlTolerance"),
                    record.GetDouble("Target"), measCond);
            }

            /// <summary>
            /// Tolerances by kind of attribute (the inner action tolerance, then the control
            /// tolerance): densities 0.05/0.10, tone values and dot gain 3/5 %, trap, print
            /// contrast, hue error and grayness 5/10 %, colour differences 3/5, L*, a*, b* 2/4.
            /// </summary>
            private static void GetProgramDefaults(EAttributeType eAttr, out double action, out double control)
            {
                string[] names = Enum.GetNames(typeof(EAttributeType))
                    .Where(n => Equals(Enum.Parse(typeof(EAttributeType), n), eAttr))
                    .Select(n => n.ToUpperInvariant()).ToArray();
                Func<string, bool> named = part => names.Any(n => n.Contains(part));

                // CUSTOMTINT1 is a name of the solid's density (the retarget attribute), no tint.
                if ((named("DOTGAIN") || named("DOT_GAIN") || named("CTV") || named("TINT") || named("DOT")) && !names.Contains("ETRANSKN")
                    && !names.Contains("CUSTOMTINT1"))
                {
                    action = 3.0;
                    control = 5.0;
                }
                // LAB_*_DIFF_NEEDED: a gray patch's cyan, magenta and yellow density targets.
                // ETRANSN, ETRANSKN: the G7 neutral densities of grays and black tints.
                else if (named("DENSIT") || named("DELTAD") || named("_NEEDED") || names.Contains("ETRANSN") || names.Contains("ETRANSKN"))
                {
                    action = 0.05;
                    control = 0.10;
                }
                else if (named("TRAP") || named("PRINTCONTRAST") || named("HUE") || named("GRAYNESS"))
                {
                    action = 5.0;
                    control = 10.0;
                }
                else if (named("DELTAE") || named("DE76") || named("_DE_") || names.Contains("DE") || named("FIDELITY_DELTA_E") ||
                         named("CIEDE") || named("BESTMATCH") || named("BEST_MATCH"))
                {
                    action = 3.0;
                    control = 5.0;
                }
                else
                {
                    action = 2.0;
                    control = 4.0;
                }
            }
        }
    }
}
