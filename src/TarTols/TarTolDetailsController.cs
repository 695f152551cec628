using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using AlraLio.ColorContainer;
using AlraLio.ColorEnumerations;
using AlraLio.Localization;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;
using ATSII.TarTols.Data;
using ATSIICore;
using ATSIICore.Help;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;

namespace ATSII.TarTols
{
    /// <summary>
    /// Shows the targets and tolerances of the selected target on the dialog's details panel, one
    /// tab per colour of the target, one row per attribute and measurement condition (the job's
    /// colorimetric one first, then its densitometric one when it differs). Target, action and
    /// control tolerance can be changed in the rows; a value that is not a number is put back. Under
    /// the rows, Modify opens the target editor and Import G7 takes the G7 tolerances.
    /// </summary>
    public class TarTolDetailsController : ITarTolDetailsController
    {
        private const int COLUMN_TARGET = 3;
        private const int COLUMN_ACTION = 4;
        private const int COLUMN_CONTROL = 5;

        private readonly ITabbedControl m_tarTolDataPanel;
        private Target m_target;
        private bool m_bPuttingValueBack;

        public event GenericEventHandler eModifyTarget;
        public event GenericEventHandler eImportG7Tolerances;
        public event GenericEventWithArgumentHandler<Target> eModifiedSelectedTarget;

        public TarTolDetailsController(ITabbedControl tarTolDataPanel)
        {
            m_tarTolDataPanel = tarTolDataPanel;
        }

        public void LoadTarTolDetails(Target target, IValidPrintContrast validPrintContrast,
                                      DeviceMeasurementCondition colorimetricMeasurementCondition,
                                      DeviceMeasurementCondition densitometricMeasurementCondition)
        {
            m_target = target;
            m_tarTolDataPanel.RemoveAllTabs();

            ScalableTabbedPanel tabbedPanel = m_tarTolDataPanel as ScalableTabbedPanel;
            if (target == null || tabbedPanel == null)
            {
                return;
            }

            List<DeviceMeasurementCondition> measurementConditions = new List<DeviceMeasurementCondition>();
            measurementConditions.Add(colorimetricMeasurementCondition);
            if (densitometricMeasurementCondition != colorimetricMeasurementCondition)
            {
                measurementConditions.Add(densitometricMeasurementCondition);
            }

            foreach (TargetColor targetColor in target.GetTargetColors())
            {
                tabbedPanel.AddTabPage(CreatePage(target, targetColor, validPrintContrast, measurementConditions), targetColor.GetColorName());
            }
        }

        private Control CreatePage(Target target, TargetColor targetColor, IValidPrintContrast validPrintContrast,
                                   List<DeviceMeasurementCondition> measurementConditions)
        {
            ResourceBundle bundle = ResourceBundlePressTool.GetResourceBundlePressTool();

            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add("Attribute", bundle.GetString("Attribute"));
            grid.Columns.Add("MeasurementCondition", string.Empty);
            grid.Columns.Add("Tag", string.Empty);
            grid.Columns.Add("Target", bundle.GetString("Target"));
            grid.Columns.Add("Action", bundle.GetString("Action"));
            grid.Columns.Add("Control", bundle.GetString("Control"));
            grid.Columns[2].Visible = false;
            grid.Columns[0].ReadOnly = true;
            grid.Columns[1].ReadOnly = true;

            foreach (EAttributeType eAttr in Enum.GetValues(typeof(EAttributeType)))
            {
                TarTolData tarTolData = target[targetColor, eAttr];
                if (tarTolData == null)
                {
                    continue;
                }
                foreach (DeviceMeasurementCondition measCond in measurementConditions)
                {
                    TarTolData data = tarTolData.ForMeasCondition(measCond);
                    if (data == null)
                    {
                        continue;
                    }
                    int row = grid.Rows.Add(GetAttributeName(eAttr, validPrintContrast), measCond.ToString(), null,
                                            Format(data.Target), Format(data.ActionTolerance), Format(data.ControlTolerance));
                    grid.Rows[row].Tag = data;
                }
            }
            grid.CellValueChanged += OnCellValueChanged;

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.AutoSize = true;
            Button modify = new Button();
            modify.Text = bundle.GetString("Modify");
            modify.AutoSize = true;
            modify.Click += delegate { Fire(eModifyTarget); };
            Button importG7 = new Button();
            importG7.Text = bundle.GetString("Import G7 Tolerances");
            importG7.AutoSize = true;
            importG7.Click += delegate { Fire(eImportG7Tolerances); };
            buttons.Controls.Add(modify);
            buttons.Controls.Add(importG7);

            Panel page = new Panel();
            page.Controls.Add(grid);
            page.Controls.Add(buttons);
            return page;
        }

        /// <summary>
        /// Print contrast is named with the tint it is scored on.
        /// </summary>
        private static string GetAttributeName(EAttributeType eAttr, IValidPrintContrast validPrintContrast)
        {
            string name = ResourceBundleEAttributeType.GetResourceBundle().GetString(eAttr);
            if (eAttr == EAttributeType.PrintContrast && validPrintContrast != null)
            {
                name += " (" + validPrintContrast.GetValidPrintContrast().ToString(CultureInfo.CurrentCulture) + "%)";
            }
            return name;
        }

        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (m_bPuttingValueBack || e.RowIndex < 0 || e.ColumnIndex < COLUMN_TARGET)
            {
                return;
            }
            DataGridViewRow row = grid.Rows[e.RowIndex];
            TarTolData data = (TarTolData)row.Tag;
            DataGridViewCell cell = row.Cells[e.ColumnIndex];

            double value;
            if (!double.TryParse(Convert.ToString(cell.Value, CultureInfo.CurrentCulture), NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                m_bPuttingValueBack = true;
                try
                {
                    cell.Value = Format(GetValue(data, e.ColumnIndex));
                }
                finally
                {
                    m_bPuttingValueBack = false;
                }
                return;
            }
            if (value == GetValue(data, e.ColumnIndex))
            {
                return;
            }

            switch (e.ColumnIndex)
            {
                case COLUMN_TARGET:
                    data.Target = value;
                    break;
                case COLUMN_ACTION:
                    data.ActionTolerance = value;
                    break;
                case COLUMN_CONTROL:
                    data.ControlTolerance = value;
                    break;
            }

            GenericEventWithArgumentHandler<Target> handler = eModifiedSelectedTarget;
            if (handler != null)
            {
                handler(m_target);
            }
        }

        private static double GetValue(TarTolData data, int iColumn)
        {
            switch (iColumn)
            {
                case COLUMN_TARGET:
                    return data.Target;
                case COLUMN_ACTION:
                    return data.ActionTolerance;
                default:
                    return data.ControlTolerance;
            }
        }

        private static string Format(double value)
        {
            return value.ToString("N" + ATSIIConstants.NUM_SIG_DIGITS, CultureInfo.CurrentCulture);
        }

        private static void Fire(GenericEventHandler handler)
        {
            if (handler != null)
            {
                handler();
            }
        }
    }
}
