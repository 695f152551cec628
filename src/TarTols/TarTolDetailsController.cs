/*
 * Builds one tab per target colour inside the tabbed control, each with an editable grid of that
 * colour's target and tolerance entries and two buttons. LoadTarTolDetails stores the target,
 * moves to the UI thread if needed and rebuilds all tabs. Each grid row keeps its TarTolData in
 * Tag, so an edit writes straight into that object and then raises eModifiedSelectedTarget with
 * the stored target. The buttons only raise eModifyTarget or eImportG7Tolerances; the subscribers
 * decide what follows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ATSII.TarTols.Data;
using ATSIICore;
using ATSIICore.Help;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using AlraLio.ColorContainer;
using AlraLio.ColorEnumerations;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;

namespace ATSII.TarTols
{
	/// <summary>
	/// Fills the details panel of the targets and tolerances dialog: one page per colour of the
	/// selected target (an ink and its tints, an overprint ...), listing each attribute's target,
	/// action and control tolerance under the measurement conditions in use. The values can be
	/// edited in place; each change is made on the target shown and reported with
	/// eModifiedSelectedTarget. Every page also offers to edit the target in its editor and to
	/// take the G7 tolerances.
	/// </summary>
	public class TarTolDetailsController : ITarTolDetailsController
	{
		#region data members
		/// <summary>
		/// Grid column indexes used by the editing handlers; columns 0 and 1 (attribute and
		/// condition) are read-only.
		/// </summary>
		private const int COLUMN_TARGET = 2;
		private const int COLUMN_ACTION = 3;
		private const int COLUMN_CONTROL = 4;

		private readonly ITabbedControl m_tabbedControl;
		private Target m_target;
		#endregion

		public event GenericEventHandler eModifyTarget;
		public event GenericEventHandler eImportG7Tolerances;
		public event GenericEventWithArgumentHandler<Target> eModifiedSelectedTarget;

		public TarTolDetailsController(ITabbedControl tabbedControl)
		{
			if (tabbedControl == null)
			{
				throw new ArgumentNullException("tabbedControl");
			}
			m_tabbedControl = tabbedControl;
		}

		public void LoadTarTolDetails(Target target, IValidPrintContrast validPrintContrast,
			DeviceMeasurementCondition colorimetricMeasurementCondition, DeviceMeasurementCondition densitometricMeasurementCondition)
		{
			// Stored before the tabs are built so an edit on any page reports this target.
			m_target = target;
			Control tabbedControl = m_tabbedControl as Control;
			// When the tabbed control is a Control owned by another thread, the rebuild is
			// marshalled with Invoke, which blocks until it is done.
			if (tabbedControl != null && tabbedControl.InvokeRequired)
			{
				tabbedControl.Invoke(new MethodInvoker(delegate
				{
					LoadPages(target, colorimetricMeasurementCondition, densitometricMeasurementCondition);
				}));
				return;
			}
			LoadPages(target, colorimetricMeasurementCondition, densitometricMeasurementCondition);
		}

		#region pages
		private void LoadPages(Target target, DeviceMeasurementCondition colorimetricMeasurementCondition,
			DeviceMeasurementCondition densitometricMeasurementCondition)
		{
			// Old tabs are removed even when there is nothing new to show, so a null target leaves
			// the panel empty.
			m_tabbedControl.RemoveAllTabs();
			ScalableTabbedPanel panel = m_tabbedControl as ScalableTabbedPanel;
			// If the tabbed control is not a ScalableTabbedPanel, no pages are added.
			if (target == null || panel == null)
			{
				return;
			}
			foreach (TargetColor targetColor in target.GetTargetColors())
			{
				// Example for the size set next: a client area of 1500 by 900 at scale factor 1.5
				// gives a page of 1000 by 560 design pixels.
				Control page = CreatePage(target, targetColor, colorimetricMeasurementCondition, densitometricMeasurementCondition);
				// A page fills the panel under its tabs (40 design pixels high); its size is in design pixels.
				page.Size = new Size((int)(panel.ClientSize.Width / AlraLio.UI.Scalable.ScreenResolution.GetScaleFactorX()),
					(int)(panel.ClientSize.Height / AlraLio.UI.Scalable.ScreenResolution.GetScaleFactorY()) - 40);
				panel.AddTabPage(page, targetColor.ColorName);
			}
		}

		private Control CreatePage(Target target, TargetColor targetColor, DeviceMeasurementCondition colorimetricMeasurementCondition,
			DeviceMeasurementCondition densitometricMeasurementCondition)
		{
			var resources = ResourceBundlePressTool.GetResourceBundlePressTool();

			DataGridView grid = new DataGridView();
			grid.Dock = DockStyle.Fill;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.RowHeadersVisible = false;
			grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
			grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			grid.Columns.Add("Attribute", resources.GetString("Attribute"));
			grid.Columns.Add("MeasurementCondition", resources.GetString("Measurement Condition"));
			grid.Columns.Add("Target", resources.GetString("Target"));
			grid.Columns.Add("ActionTolerance", resources.GetString("Action Tolerance"));
			grid.Columns.Add("ControlTolerance", resources.GetString("Control Tolerance"));
			// The attribute and condition columns are locked, so only the target and the two
			// tolerances accept edits.
			grid.Columns[0].ReadOnly = true;
			grid.Columns[1].ReadOnly = true;

			foreach (KeyValuePair<KeyValuePair<TargetColor, EAttributeType>, TarTolData> entry in target.GetAllTarTolData())
			{
				// Entries are matched to this page by reference to the same TargetColor object,
				// and entries without data are skipped.
				if (!ReferenceEquals(entry.Key.Key, targetColor) || entry.Value == null)
				{
					continue;
				}
				List<TarTolData> shown = EntriesInUse(entry.Value, colorimetricMeasurementCondition, densitometricMeasurementCondition);
				foreach (TarTolData data in shown)
				{
					// Each shown entry becomes one row with a localised attribute name and numbers
					// in the same format the editor writes back.
					int iRow = grid.Rows.Add(ResourceBundleEAttributeType.GetResourceBundle().GetString(entry.Key.Value),
						data.MeasurementCondition.ToString(), Format(data.Target), Format(data.ActionTolerance), Format(data.ControlTolerance));
					// The row keeps the entry itself so OnCellEndEdit can write to it without a
					// lookup.
					grid.Rows[iRow].Tag = data;
				}
			}
			// The handlers are attached only after the rows are filled.
			grid.CellValidating += OnCellValidating;
			grid.CellEndEdit += OnCellEndEdit;

			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			// Laid out right to left, so Modify Target, added first, sits at the right edge with
			// Import G7 Tolerances to its left.
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Height = 40;
			Button modifyTarget = new Button();
			modifyTarget.AutoSize = true;
			modifyTarget.Text = resources.GetString("Modify Target");
			modifyTarget.Click += delegate { GenericEventHandlerHelper.FireEvent(eModifyTarget); };
			Button importG7Tolerances = new Button();
			importG7Tolerances.AutoSize = true;
			importG7Tolerances.Text = resources.GetString("Import G7 Tolerances");
			importG7Tolerances.Click += delegate { GenericEventHandlerHelper.FireEvent(eImportG7Tolerances); };
			buttons.Controls.Add(modifyTarget);
			buttons.Controls.Add(importG7Tolerances);

			Panel page = new Panel();
			page.BackColor = Color.White;
			// The grid is added before the button strip; WinForms docks from the back of the
			// collection forward, so the strip takes its 40 px at the bottom first and the grid
			// fills what is left.
			page.Controls.Add(grid);
			page.Controls.Add(buttons);
			return page;
		}

		/// <summary>
		/// The entries under the colorimetric and densitometric conditions in use; all of them when
		/// the data holds none of those (a target under one condition answers for every one).
		/// </summary>
		private static List<TarTolData> EntriesInUse(TarTolData data, DeviceMeasurementCondition colorimetricMeasurementCondition,
			DeviceMeasurementCondition densitometricMeasurementCondition)
		{
			List<TarTolData> all = data.PutIntoList();
			// Example: entries under M0, M1 and M2 with M1 colorimetric and M0 densitometric show
			// M0 and M1; entries only under M0 with M1 and M2 in use show that M0 entry.
			List<TarTolData> inUse = all.FindAll(entry => entry.MeasurementCondition == colorimetricMeasurementCondition
				|| entry.MeasurementCondition == densitometricMeasurementCondition);
			return inUse.Count > 0 ? inUse : all;
		}
		#endregion

		#region editing
		private static void OnCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// The attribute and condition columns are not checked.
			if (e.ColumnIndex < COLUMN_TARGET)
			{
				return;
			}
			double dValue;
			// Cancel keeps the cell in edit mode: the text must parse as a number, and the action
			// and control tolerances must not be negative, though a target may be.
			if (!TryParse(Convert.ToString(e.FormattedValue, CultureInfo.CurrentCulture), out dValue)
				|| (e.ColumnIndex != COLUMN_TARGET && dValue < 0))
			{
				e.Cancel = true;
			}
		}

		private void OnCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView grid = (DataGridView)sender;
			TarTolData data = grid.Rows[e.RowIndex].Tag as TarTolData;
			double dValue;
			// Text that does not parse leaves the entry unchanged.
			if (data == null || !TryParse(Convert.ToString(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value, CultureInfo.CurrentCulture), out dValue))
			{
				return;
			}
			switch (e.ColumnIndex)
			{
				case COLUMN_TARGET:
					// An unchanged value returns early in each case, so no change event fires for
					// an edit that keeps the same number.
					if (data.Target == dValue) return;
					data.Target = dValue;
					break;
				case COLUMN_ACTION:
					if (data.ActionTolerance == dValue) return;
					data.ActionTolerance = dValue;
					break;
				case COLUMN_CONTROL:
					if (data.ControlTolerance == dValue) return;
					data.ControlTolerance = dValue;
					break;
				default:
					return;
			}
			// Rewritten in the standard format so the cell shows what was stored; for example,
			// with two digits 1234.5 shows as 1,234.50 under an English culture.
			grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Format(dValue);
			GenericEventWithArgumentHandler<Target> handler = eModifiedSelectedTarget;
			if (handler != null)
			{
				handler(m_target);
			}
		}

		private static bool TryParse(string text, out double dValue)
		{
			// AllowThousands lets text produced by Format, which adds group separators, parse
			// back; both use the current culture.
			return double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out dValue);
		}

		private static string Format(double dValue)
		{
			// "N" with ATSIIConstants.NUM_SIG_DIGITS fixes the number of decimal places and adds
			// group separators.
			return dValue.ToString("N" + ATSIIConstants.NUM_SIG_DIGITS, CultureInfo.CurrentCulture);
		}
		#endregion
	}
}
