// Replacement for the maker's ATSIICore.SheetReport.SheetReportOptionsShower, written from this program's calls: the
// options of the sheet report (which sheets of the job side go into it, and where it is saved).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ATSIICore.Jobs;
using ATSIICore.Sheets;

namespace ATSIICore.SheetReport
{
    /// <summary>
    /// Shows the measured sheets of the job side (from the sheets data store), the last one
    /// checked; the user picks the sheets to report and saves the report, a CSV file with the
    /// job, the side and per sheet its number, state, time, barcode and memo.
    /// </summary>
    public class SheetReportOptionsShower : ISheetReportOptionsShower
    {
        public void Show(IWin32Window parent, IJobInfo jobInfo, bool isSheetFront)
        {
            int iSide = isSheetFront ? 0 : 1;
            var job = jobInfo as Job;
            int iSideID = job != null && iSide < job.GetSheetSideIDs().Length
                ? job.GetSheetSideIDs()[iSide]
                : jobInfo.GetJobID() * 2 + iSide;
            List<Sheet> sheets = new SheetsDataSource().LoadSheets(jobInfo.GetJobID(), iSideID);
            if (sheets.Count == 0)
            {
                MessageBox.Show(parent, "No sheet of this side has been measured.", "Sheet Report");
                return;
            }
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
                dialog.ClientSize = new System.Drawing.Size(520, 340);
                list.View = View.Details;
                list.CheckBoxes = true;
                list.FullRowSelect = true;
                list.SetBounds(10, 10, 500, 280);
                foreach (string column in new[] { "Sheet", "State", "Time", "Barcode" })
                {
                    list.Columns.Add(column, column == "Time" ? 160 : 100);
                }
                for (int i = 0; i < sheets.Count; i++)
                {
                    var item = new ListViewItem(new[]
                    {
                        (i + 1).ToString(CultureInfo.CurrentCulture), GetStateName(sheets[i].GetState()),
                        sheets[i].CreationTime.ToString(CultureInfo.CurrentCulture), sheets[i].Barcode ?? string.Empty
                    });
                    item.Checked = i == sheets.Count - 1;
                    item.Tag = i;
                    list.Items.Add(item);
                }
                save.Text = "Save...";
                save.SetBounds(340, 300, 80, 28);
                save.Click += delegate
                {
                    if (SaveReport(dialog, jobInfo, isSheetFront, sheets, list))
                    {
                        dialog.DialogResult = DialogResult.OK;
                    }
                };
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.SetBounds(430, 300, 80, 28);
                dialog.Controls.AddRange(new Control[] { list, save, cancel });
                dialog.CancelButton = cancel;
                dialog.ShowDialog(parent);
            }
        }

        private static bool SaveReport(IWin32Window owner, IJobInfo jobInfo, bool isSheetFront, List<Sheet> sheets, ListView list)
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
                report.AppendLine("Project,Job,Side,Sheet,State,Time,Barcode,Memo");
                foreach (ListViewItem item in list.CheckedItems)
                {
                    int i = (int)item.Tag;
                    report.AppendLine(string.Join(",", Csv(jobInfo.GetProjectName()), Csv(jobInfo.GetJobName()),
                        isSheetFront ? "Front" : "Back", (i + 1).ToString(CultureInfo.InvariantCulture),
                        GetStateName(sheets[i].GetState()), sheets[i].CreationTime.ToString("s", CultureInfo.InvariantCulture),
                        Csv(sheets[i].Barcode), Csv(sheets[i].SheetMemo)));
                }
                File.WriteAllText(fileDialog.FileName, report.ToString(), Encoding.UTF8);
                return true;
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
