// Replacement for the maker's ATSIICore.Targets.TargetDataSourceFactory, written from this program's calls.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Application;
using ATSIICore.ColorLibrary;
using ATSIICore.Database;
using ATSIICore.Inks;
using ATSIICore.TargetTolerance;
using ColorBar;

namespace ATSIICore.Targets
{
    public class TargetDataSourceFactory
    {
        /// <summary>
        /// The targets of the colour libraries (the template colours new jobs pick their inks and
        /// papers from), read and written with the job's settings.
        /// </summary>
        public virtual ITargetDataSource CreateTemplateTargetDataSource(EDeltaECalculation eDeltaECalculation, EIllumObs eIllumObs,
            EDensityStatus eDensityStatus, IValidPrintContrast validPrintContrast, EApplicationType applicationType)
        {
            return new TemplateTargetDataSource(
                new ColorDataSourceFactory().CreateTemplateColorDataSource(eIllumObs, eDensityStatus, applicationType));
        }

        /// <summary>
        /// A target is saved as a colour of its library (an ink, or a paper), in the colour
        /// library tables, and its targets and tolerances in the table "TemplateTarTols": one
        /// record per library, colour, attribute and measurement condition, with the fields
        /// Library, ColorName, Attribute, MeasurementCondition, Target, ActionTolerance,
        /// ControlTolerance.
        /// </summary>
        private sealed class TemplateTargetDataSource : ITargetDataSource
        {
            public const string TarTolsTable = "TemplateTarTols";

            private readonly ColorDataSource m_colorDataSource;

            public TemplateTargetDataSource(ColorDataSource colorDataSource)
            {
                m_colorDataSource = colorDataSource;
            }

            public ArrayList ListTargetNames(string strLibraryName)
            {
                ArrayList names = m_colorDataSource.ListTargetColorNames(strLibraryName, EPatchType.Solid);
                names.AddRange(m_colorDataSource.ListTargetColorNames(strLibraryName, EPatchType.Paper));
                return names;
            }

            public void StoreTarget(Target target)
            {
                TargetColor color = target.TargetColor;
                string strLibrary = color.ColorGroupName;
                var ink = new Ink(color.ColorName, new TemplateColorGroup { Name = strLibrary }, 0, color.ColorName,
                    color.DensityResponse, color.ColorDataList);
                string id;
                if (m_colorDataSource.HasTargetColor(color.ColorName, strLibrary))
                {
                    m_colorDataSource.UpdateInk(strLibrary, ink, color.ColorName);
                    id = DataStore.Current.GetTable(ColorDataSource.ColorsTable)
                        .FindFirst(r => r["Group"] == strLibrary && r["Name"] == color.ColorName).Id;
                }
                else
                {
                    id = m_colorDataSource.AddColor(strLibrary, ink).ToString(CultureInfo.InvariantCulture);
                }

                if (target.TargetType == ETargetType.PAPER)
                {
                    RecordTable colors = DataStore.Current.GetTable(ColorDataSource.ColorsTable);
                    colors.Get(id).Set("Type", EPatchType.Paper);
                    colors.Save();
                }

                StoreTarTols(target, strLibrary);
            }

            private static void StoreTarTols(Target target, string strLibrary)
            {
                RecordTable table = DataStore.Current.GetTable(TarTolsTable);
                foreach (KeyValuePair<KeyValuePair<TargetColor, EAttributeType>, TarTolData> item in target.GetAllTarTolData())
                {
                    if (item.Value == null)
                    {
                        continue;
                    }
                    string strColorName = item.Key.Key.ColorName;
                    EAttributeType eAttr = item.Key.Value;
                    foreach (TarTolData entry in item.Value.PutIntoList())
                    {
                        string id = string.Format(CultureInfo.InvariantCulture, "{0}|{1}|{2}|{3}",
                            strLibrary, strColorName, eAttr, entry.MeasurementCondition);
                        Record record = table.GetOrAdd(id);
                        record.Set("Library", strLibrary);
                        record.Set("ColorName", strColorName);
                        record.Set("Attribute", eAttr);
                        record.Set("MeasurementCondition", entry.MeasurementCondition);
                        record.Set("Target", entry.Target);
                        record.Set("ActionTolerance", entry.ActionTolerance);
                        record.Set("ControlTolerance", entry.ControlTolerance);
                    }
                }
                table.Save();
            }
        }
    }
}
