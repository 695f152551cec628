// Replacement for the maker's ATSIICore.SheetReport.SheetReportOptionsShower, written from this program's calls: the
// options of the sheet report (which sheets of the job side go into it, and where it is saved).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using ATSIICore.TargetTolerance;
using ColorBar;

namespace ATSIICore.SheetReport
{
    /// <summary>
    /// Shows the measured sheets of the job side (from the sheets data store), the last one
    /// checked, with what the graphs show of each sheet per ink: the solid's density (the mean of
    /// the zone averages stored with the sheet), its target and ΔE (the job's ΔE formula). The
    /// user picks the sheets to report and saves the report, a CSV file with the job, the side
    /// and per sheet and ink its number, state, time, barcode, memo and those values.
    /// </summary>
    public class SheetReportOptionsShower : ISheetReportOptionsShower
    {
        public void Show(IWin32Window parent, IJobInfo jobInfo, bool isSheetFront)
        {
            int iSide = isSheetFront ? 0 : 1;
            // The program passes its job container: the job is the one its sheets belong to.
            var sheetInfo = jobInfo as IJobSheetInfo;
            var sheetsModel = sheetInfo == null ? null : sheetInfo.SheetsModel as SheetsModel;
            var job = jobInfo as Job ?? (sheetsModel == null ? null : sheetsModel.JobSheetSide as Job);
            int iSideID = job != null && iSide < job.GetSheetSideIDs().Length
                ? job.GetSheetSideIDs()[iSide]
                : jobInfo.GetJobID() * 2 + iSide;
            List<Sheet> sheets = new SheetsDataSource().LoadSheets(jobInfo.GetJobID(), iSideID);
            if (sheets.Count == 0)
            {
                MessageBox.Show(parent, "No sheet of this side has been measured.", "Sheet Report");
                return;
            }
            List<InkValues> inks = GetInks(job);
            using (var dialog = new Form())
            using (var list = new ListView())
            using (var save = new Button())
            using (var cancel = new Button())
            {
                dialog.Text = string.Format("Sheet Report - {0} / {1} ({2})", jobInfo.GetProjectName(), jobInfo.GetJobName(),
                    isSheetFront ? "front" : "back");
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.MinimizeBox = false;
                dialog.MaximizeBox = false;
                int iWidth = 500 + inks.Count * 3 * 80;
                dialog.ClientSize = new System.Drawing.Size(iWidth + 20, 340);
                list.View = View.Details;
                list.CheckBoxes = true;
                list.FullRowSelect = true;
                list.SetBounds(10, 10, iWidth, 280);
                foreach (string column in new[] { "Sheet", "State", "Time", "Barcode" })
                {
                    list.Columns.Add(column, column == "Time" ? 160 : 100);
                }
                foreach (InkValues ink in inks)
                {
                    list.Columns.Add(ink.Name + " D", 80);
                    list.Columns.Add(ink.Name + " Target", 80);
                    list.Columns.Add(ink.Name + " dE", 80);
                }
                for (int i = 0; i < sheets.Count; i++)
                {
                    var cells = new List<string>
                    {
                        (i + 1).ToString(CultureInfo.CurrentCulture), GetStateName(sheets[i].GetState()),
                        sheets[i].CreationTime.ToString(CultureInfo.CurrentCulture), sheets[i].Barcode ?? string.Empty
                    };
                    foreach (InkValues ink in inks)
                    {
                        cells.AddRange(ink.Of(sheets[i]).Select(v => Format(v, CultureInfo.CurrentCulture)));
                    }
                    var item = new ListViewItem(cells.ToArray());
                    item.Checked = i == sheets.Count - 1;
                    item.Tag = i;
                    list.Items.Add(item);
                }
                save.Text = "Save...";
                save.SetBounds(iWidth - 160, 300, 80, 28);
                save.Click += delegate
                {
                    if (SaveReport(dialog, jobInfo, isSheetFront, sheets, inks, list))
                    {
                        dialog.DialogResult = DialogResult.OK;
                    }
                };
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.SetBounds(iWidth - 70, 300, 80, 28);
                dialog.Controls.AddRange(new Control[] { list, save, cancel });
                dialog.CancelButton = cancel;
                dialog.ShowDialog(parent);
            }
        }

        private static bool SaveReport(IWin32Window owner, IJobInfo jobInfo, bool isSheetFront, List<Sheet> sheets, List<InkValues> inks,
                                       ListView list)
        {
            if (list.CheckedItems.Count == 0)
            {
                MessageBox.Show(owner, "Check the sheets to report.", "Sheet Report");
                return false;
            }
            using (var fileDialog = new SaveFileDialog())
            {
                fileDialog.Filter = "CSV files (*.csv)|*.csv";
                fileDialog.FileName = string.Format("{0}_{1}_SheetReport.csv", jobInfo.GetProjectName(), jobInfo.GetJobName());
                if (fileDialog.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }
                var report = new StringBuilder();
                report.AppendLine("Project,Job,Side,Sheet,State,Time,Barcode,Memo,Ink,Density,Target,dE");
                foreach (ListViewItem item in list.CheckedItems)
                {
                    int i = (int)item.Tag;
                    string sheet = string.Join(",", Csv(jobInfo.GetProjectName()), Csv(jobInfo.GetJobName()),
                        isSheetFront ? "Front" : "Back", (i + 1).ToString(CultureInfo.InvariantCulture),
                        GetStateName(sheets[i].GetState()), sheets[i].CreationTime.ToString("s", CultureInfo.InvariantCulture),
                        Csv(sheets[i].Barcode), Csv(sheets[i].SheetMemo));
                    foreach (InkValues ink in inks)
                    {
                        report.AppendLine(string.Join(",", new[] { sheet, Csv(ink.Name) }
                            .Concat(ink.Of(sheets[i]).Select(v => Format(v, CultureInfo.InvariantCulture)))));
                    }
                }
                File.WriteAllText(fileDialog.FileName, report.ToString(), Encoding.UTF8);
                return true;
            }
        }

        /// <summary>The job's solid inks in ink well order.</summary>
        private static List<InkValues> GetInks(Job job)
        {
            if (job == null || job.GetTarTolsWrapper() == null)
            {
                return new List<InkValues>();
            }
            return job.GetTargetColorMap().Where(e => e.Key.PatchType == EPatchType.Solid && e.Value != null)
                .OrderBy(e => e.Key.IInkWell1)
                .Select(e => new InkValues(e.Value.ColorName, job.GetTarTolsWrapper().GetTarTol(e.Value.ColorName, EAttributeType.Density),
                    job.DensitometricMeasurementCondition, AttributeTracker.GetAttributeTypeForDeltaECalculation(job.GetDefaultDeltaECalculation())))
                .ToList();
        }

        private static string Format(double value, IFormatProvider culture)
        {
            return double.IsNaN(value) ? string.Empty : value.ToString("0.00", culture);
        }

        /// <summary>What the graphs show of one ink on a sheet, from the zone averages stored with it.</summary>
        private class InkValues
        {
            private readonly TarTol m_densityTarTol;
            private readonly AlraLio.ColorEnumerations.DeviceMeasurementCondition m_condition;
            private readonly EAttributeType m_eDeltaE;

            public InkValues(string strName, TarTol densityTarTol, AlraLio.ColorEnumerations.DeviceMeasurementCondition condition, EAttributeType eDeltaE)
            {
                Name = strName;
                m_densityTarTol = densityTarTol;
                m_condition = condition;
                m_eDeltaE = eDeltaE;
            }

            public string Name { get; private set; }

            /// <summary>
            /// The solid's density, its target and ΔE on the sheet: each the mean over the zones
            /// that have it (the ΔE is the fourth value of a ΔE average); NaN when none has.
            /// </summary>
            public double[] Of(Sheet sheet)
            {
                var densities = new List<double>();
                var targets = new List<double>();
                var deltaEs = new List<double>();
                foreach (KeyValuePair<int, Dictionary<TColorKeyAndEAttribute, AverageCalculatedValue>> zone in sheet.ZoneAverages.Zones)
                {
                    foreach (KeyValuePair<TColorKeyAndEAttribute, AverageCalculatedValue> average in zone.Value)
                    {
                        if (average.Key.ColorKey.ColorName != Name)
                        {
                            continue;
                        }
                        if (average.Key.AttrType == EAttributeType.Density && !double.IsNaN(average.Value.ActualValue.DValue1))
                        {
                            densities.Add(average.Value.ActualValue.DValue1);
                            if (m_densityTarTol != null)
                            {
                                targets.Add(m_densityTarTol.GetTarget(zone.Key, m_condition));
                            }
                        }
                        else if (average.Key.AttrType == m_eDeltaE && !double.IsNaN(average.Value.ActualValue.DValue4))
                        {
                            deltaEs.Add(average.Value.ActualValue.DValue4);
                        }
                    }
                }
                return new[] { Mean(densities), Mean(targets), Mean(deltaEs) };
            }

            private static double Mean(List<double> values)
            {
                return values.Count == 0 ? double.NaN : values.Average();
            }
        }

        private static string Csv(string value)
        {
            value = value ?? string.Empty;
            return value.IndexOfAny(new[] { ',', '"', '\n', '\r' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        private static string GetStateName(ESheetState state)
        {
            switch (state)
            {
                case ESheetState.MakeReady:
                    return "Make Ready";
                case ESheetState.OkSheet:
                    return "OK Sheet";
                case ESheetState.Production:
                    return "Production";
                case ESheetState.eReprint:
                    return "Reprint";
                default:
                    return string.Empty;
            }
        }
    }
}
