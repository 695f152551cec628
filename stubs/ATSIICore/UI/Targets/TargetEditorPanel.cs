// Part of the replacement for the maker's ATSIICore.UI.Targets: what the target editor panels share (PnlTargetEditor,
// PnlPaperEditor, PnlOverprintEditor, Pnl3ColorOverprintEditor, PnlGrayBalanceEditor): a table of the target's
// targets and tolerances, one row per colour, attribute and measurement condition, edited in place.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;
using AlraLio.UI.Scalable.Control;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;

namespace ATSIICore.UI.Targets
{
    /// <summary>
    /// A typed value goes into the target's data as soon as the cell is left (a value that is not
    /// a number is marked and kept out). Which of the target, action and control columns may be
    /// edited comes from the job's editable attribute types; the measurement condition list filters
    /// the rows. Handheld readings set the L*, a* and b* targets of the target's colour.
    /// </summary>
    public abstract class TargetEditorPanel : ScalablePanel
    {
        private const int ColColor = 0;
        private const int ColAttribute = 1;
        private const int ColCondition = 2;
        private const int ColTarget = 3;
        private const int ColAction = 4;
        private const int ColControl = 5;

        private readonly ComboBox _cmbCondition;
        private readonly DataGridView _grid;
        private readonly List<Row> _rows = new List<Row>();
        private Target _target;
        private List<EAttributeType> _editableTargets;
        private List<EAttributeType> _editableActionTolerances;
        private List<EAttributeType> _editableControlTolerances;
        private bool _densityOnly;
        private bool _filling;

        protected TargetEditorPanel()
        {
            Size = new Size(640, 400);
            var resources = AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool();
            _cmbCondition = new ComboBox
            {
                DropDownStyle = ComboBoxStyle.DropDownList,
                Location = new Point(8, 8),
                Size = new Size(200, 24)
            };
            _cmbCondition.SelectedIndexChanged += (sender, e) => ShowRows();
            _grid = new DataGridView
            {
                Location = new Point(8, 40),
                Size = new Size(624, 352),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.CellSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            _grid.Columns.Add("Color", resources.GetString("Color"));
            _grid.Columns.Add("Attribute", resources.GetString("Attribute"));
            _grid.Columns.Add("Condition", resources.GetString("Measurement Condition"));
            _grid.Columns.Add("Target", resources.GetString("Target"));
            _grid.Columns.Add("Action", resources.GetString("Action"));
            _grid.Columns.Add("Control", resources.GetString("Control"));
            _grid.CellValueChanged += OnCellValueChanged;
            Controls.Add(_cmbCondition);
            Controls.Add(_grid);
        }

        /// <summary>Only the density rows stay (the job is density-only).</summary>
        public void SetDensityVisibleControls(bool isDensityOnly)
        {
            _densityOnly = isDensityOnly;
            ShowRows();
        }

        public void SetFilterEditable(bool isFilterEditable)
        {
            _cmbCondition.Enabled = isFilterEditable;
        }

        public void SetEditableTarTols(List<EAttributeType> editableTargetTypes, List<EAttributeType> editableActionToleranceTypes,
            List<EAttributeType> editableControlToleranceTypes)
        {
            _editableTargets = editableTargetTypes;
            _editableActionTolerances = editableActionToleranceTypes;
            _editableControlTolerances = editableControlToleranceTypes;
            ShowRows();
        }

        /// <summary>Sets the L*, a*, b* targets of the target's colour from handheld readings (each under its own condition).</summary>
        public void UpdateLABValues(IList<global::Handheld.HandheldData> handheldDatas)
        {
            if (_target == null || handheldDatas == null)
            {
                return;
            }
            EIllumObs illumObs = _target.TargetColor.ColorData != null ? _target.TargetColor.ColorData.GetIllumObs() : EIllumObs.D50_2;
            foreach (global::Handheld.HandheldData reading in handheldDatas)
            {
                double[] refls = reading.GetReflectanceArray();
                if (refls == null || refls.Length == 0)
                {
                    continue;
                }
                CIELABCOORD lab = ColorLib.ReflToCIELab(refls, illumObs);
                foreach (Row row in _rows.Where(r => ReferenceEquals(r.Color, _target.TargetColor)
                                                     && r.Data.MeasurementCondition == reading.ColorimetricMeasurementCondition))
                {
                    if (row.Attribute == EAttributeType.L)
                    {
                        row.Data.Target = lab.L;
                    }
                    else if (row.Attribute == EAttributeType.a)
                    {
                        row.Data.Target = lab.a;
                    }
                    else if (row.Attribute == EAttributeType.b)
                    {
                        row.Data.Target = lab.b;
                    }
                }
            }
            ShowRows();
        }

        /// <summary>True when every cell holds a number (the edits are already in the target).</summary>
        public bool UpdateValues()
        {
            _grid.EndEdit();
            return _rows.All(r => r.Valid);
        }

        /// <summary>Shows a target: its colours' attributes that have targets, under the conditions given (all when none are).</summary>
        protected void ShowTarget(Target target, IList<DeviceMeasurementCondition> supportedMeasurementConditions)
        {
            _target = target;
            _rows.Clear();
            if (target != null)
            {
                foreach (TargetColor color in target.GetTargetColors())
                {
                    foreach (EAttributeType attribute in Enum.GetValues(typeof(EAttributeType)).Cast<EAttributeType>().Distinct())
                    {
                        foreach (TarTolData data in target.GetTarTolData(color, attribute))
                        {
                            _rows.Add(new Row { Color = color, Attribute = attribute, Data = data, Valid = true });
                        }
                    }
                }
            }
            _filling = true;
            try
            {
                _cmbCondition.Items.Clear();
                _cmbCondition.Items.Add(AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("All"));
                IEnumerable<DeviceMeasurementCondition> conditions = supportedMeasurementConditions != null && supportedMeasurementConditions.Count > 0
                    ? supportedMeasurementConditions
                    : _rows.Select(r => r.Data.MeasurementCondition).Distinct();
                foreach (DeviceMeasurementCondition condition in conditions)
                {
                    _cmbCondition.Items.Add(condition);
                }
                _cmbCondition.SelectedIndex = 0;
            }
            finally
            {
                _filling = false;
            }
            ShowRows();
        }

        /// <summary>Whether rows of the attribute are shown; all are unless a panel says otherwise.</summary>
        protected virtual bool ShowsAttribute(EAttributeType attribute)
        {
            return true;
        }

        /// <summary>Shows the rows again (after what ShowsAttribute answers changed).</summary>
        protected void ShowRows()
        {
            if (_filling)
            {
                return;
            }
            _filling = true;
            try
            {
                _grid.Rows.Clear();
                object condition = _cmbCondition.SelectedIndex > 0 ? _cmbCondition.SelectedItem : null;
                foreach (Row row in _rows)
                {
                    if ((condition != null && !condition.Equals(row.Data.MeasurementCondition))
                        || (_densityOnly && row.Attribute != EAttributeType.Density)
                        || !ShowsAttribute(row.Attribute))
                    {
                        continue;
                    }
                    int index = _grid.Rows.Add(row.Color.ColorName, AttributeName(row.Attribute), row.Data.MeasurementCondition.ToString(),
                        Format(row.Data.Target), Format(row.Data.ActionTolerance), Format(row.Data.ControlTolerance));
                    DataGridViewRow gridRow = _grid.Rows[index];
                    gridRow.Tag = row;
                    gridRow.Cells[ColColor].ReadOnly = true;
                    gridRow.Cells[ColAttribute].ReadOnly = true;
                    gridRow.Cells[ColCondition].ReadOnly = true;
                    gridRow.Cells[ColTarget].ReadOnly = !IsEditable(_editableTargets, row.Attribute);
                    gridRow.Cells[ColAction].ReadOnly = !IsEditable(_editableActionTolerances, row.Attribute);
                    gridRow.Cells[ColControl].ReadOnly = !IsEditable(_editableControlTolerances, row.Attribute);
                }
            }
            finally
            {
                _filling = false;
            }
        }

        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_filling || e.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow gridRow = _grid.Rows[e.RowIndex];
            var row = gridRow.Tag as Row;
            DataGridViewCell cell = gridRow.Cells[e.ColumnIndex];
            double value;
            if (row == null || e.ColumnIndex < ColTarget)
            {
                return;
            }
            if (!double.TryParse(Convert.ToString(cell.Value, CultureInfo.CurrentCulture), NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                row.Valid = false;
                cell.Style.BackColor = Color.MistyRose;
                return;
            }
            row.Valid = true;
            cell.Style.BackColor = Color.Empty;
            switch (e.ColumnIndex)
            {
                case ColTarget:
                    row.Data.Target = value;
                    break;
                case ColAction:
                    row.Data.ActionTolerance = value;
                    break;
                case ColControl:
                    row.Data.ControlTolerance = value;
                    break;
            }
        }

        /// <summary>The first name the attribute type is declared with (its other names are spellings of it).</summary>
        protected static string AttributeName(EAttributeType attribute)
        {
            return AttributeNames(attribute).First();
        }

        /// <summary>Every name of the attribute type, in the order they are declared.</summary>
        protected static IEnumerable<string> AttributeNames(EAttributeType attribute)
        {
            var names = typeof(EAttributeType).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                .Where(f => attribute.Equals(f.GetValue(null))).Select(f => f.Name).ToList();
            return names.Count > 0 ? names : new List<string> { attribute.ToString() };
        }

        /// <summary>Editable when the job says so; everything is when it says nothing.</summary>
        private static bool IsEditable(List<EAttributeType> editable, EAttributeType attribute)
        {
            return editable == null || editable.Contains(attribute);
        }

        private static string Format(double value)
        {
            return value.ToString("F" + AlraLio.Utility.Constants.DecimalPrecision, CultureInfo.CurrentCulture);
        }

        private sealed class Row
        {
            public TargetColor Color;
            public EAttributeType Attribute;
            public TarTolData Data;
            public bool Valid;
        }
    }
}
