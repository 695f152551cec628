/*
 * Carries out the custom chart actions: measuring, deleting, creating, editing, and saving what
 * the editor hands back. Measurement disables the measure operation, runs the chart data through a
 * long task behind a wait dialog, reports the output file and fires EndSelection. On failure it
 * re-enables measurement. Create and edit open the editor with this model as its saver.
 * _isEditingChart and _oldChartName are set before Show, so Save can tell whether a renamed
 * chart's old file must go. Each action that can change the files reloads the chart list from the
 * getter afterwards.
 */
using System;
using GenericGUI;
using AlraLio.Utility;
using AlraLio.Utility.FileIO;
using AlraLio.Utility.Mvp;
using AlraLio.Localization;
using ATSII.Measurement.CustomChart.Edit;
using ATSIICore;

namespace ATSII.Measurement.CustomChart
{
	public class CustomChartModel : ICustomChartModel, ICustomChartEditorSaver
	{
		#region Data members
		private readonly IListManagerModel<string> _chartListManager;
		private readonly ICustomChartFactory _chartFactory;
		private readonly ILongTaskFactory _longTaskFactory;
		private readonly IFileUtility _fileUtility;
		private readonly ICustomChartData _customChartData;
		private readonly ICustomChartInputInformationGetter _inputInformationGetter;
		private readonly IResourceBundle _resources;
		private readonly ShowerWaitDialog _shower;
		private readonly ICustomChartEditorShower _editorShower;
		private readonly ICustomChartInputInformationWriter _inputInformationWriter;
		private readonly ICustomChartOperationsAvailabilityModel _operationAvailability;
		private readonly IDefaultSystemCalSpaceType _defaultSystemCalSpace;
		/// <summary>
		/// This is true while the editor holds an existing chart, which is the only case in which
		/// Save may delete a file, the one under _oldChartName.
		/// </summary>
		private bool _isEditingChart;
		private string _oldChartName;
		#endregion

		#region Constructor
		public CustomChartModel(ICustomChartData customChartData, ICustomChartInputInformationGetter inputInformationGetter,
			ICustomChartInputInformationWriter inputInformationWriter,
			IListManagerModel<string> chartListManager, ICustomChartOperationsAvailabilityModel operationAvailability,
			ICustomChartFactory factory, ILongTaskFactory longTaskFactory, IFileUtility fileUtility,
			IResourceBundle resources, ICustomChartEditorShower editorShower, ShowerWaitDialog shower,
			IDefaultSystemCalSpaceType defaultSystemCalSpace)
		{
			_customChartData = customChartData;
			_inputInformationGetter = inputInformationGetter;
			_inputInformationWriter = inputInformationWriter;
			_chartListManager = chartListManager;
			_operationAvailability = operationAvailability;
			_chartFactory = factory;
			_longTaskFactory = longTaskFactory;
			_fileUtility = fileUtility;
			_resources = resources;
			_editorShower = editorShower;
			_shower = shower;
			_defaultSystemCalSpace = defaultSystemCalSpace;
		}
		#endregion

		#region ICustomChartModel
		public event GenericEventHandler EndSelection;

		public bool IsChartMeasurementEnabled
		{
			get { return _operationAvailability.MeasurementAvailable; }
		}

		public void StartEditSession()
		{
			_isEditingChart = true;
			// The name is kept before the editor opens because Save, called by the editor,
			// compares it with the name the chart is saved under.
			_oldChartName = _chartListManager.Selection;
			ICustomTargetInputInformation oldChart = _inputInformationGetter.GetCustomTargetInputInformation(_oldChartName);
			_editorShower.Show(oldChart, this);
			// The list is reloaded after Show returns, so a saved, renamed or replaced file is
			// listed.
			_chartListManager.List = _inputInformationGetter.ListOfTargets;
		}

		public void StartMeasurement()
		{
			string customChartMeasurement = _resources.GetTranslatedString("Custom Chart Measurement");
			string selectedChart = _chartListManager.Selection;
			try
			{
				// Measurement is disabled before the scan so the measure command cannot start a
				// second run. Each catch below turns it back on, but success leaves it off.
				_operationAvailability.DisableMeasurement();
				ICustomTargetInputInformation inputInformation = _inputInformationGetter.GetCustomTargetInputInformation(selectedChart);
				// _customChartData must also implement ILongTaskProcessor, as CustomChartData
				// does. Otherwise the cast throws, and the general catch shows that exception.
				ILongTask task = _longTaskFactory.CreateGenericLongTask((ILongTaskProcessor)_customChartData);
				_shower.ShowWaitDialog(task, inputInformation, _resources.GetTranslatedString("Measuring Custom Chart"));
				string outputMessage = _resources.GetTranslatedString("Custom chart was successfully measured. The generated output file is {0}.");
				// This is read only after ShowWaitDialog returns, since CustomChartData sets it
				// when processing ends.
				string output = _customChartData.OutputFilename;
				_shower.PopupMessageBoxWithTitle(string.Format(outputMessage, output), customChartMeasurement);
				GenericEventHandlerHelper.FireEvent(EndSelection);
			}
			catch (CustomChartScanException ex)
			{
				// An error is shown only when exactly one chart page is defined. With zero or
				// several pages the failure ends silently here, apart from re-enabling
				// measurement.
				if (ex.ChartPagesDefined == 1)
					_shower.PopupErrorMessageBox(string.Format(_resources.GetTranslatedString("Failed to scan custom chart {0}."), selectedChart), string.Empty);
				_operationAvailability.EnableMeasurement();
			}
			catch (Exception ex)
			{
				// Any other failure, including one from the getter or the task, is shown as the
				// exception itself.
				_shower.PopupErrorMessageBox(ex);
				_operationAvailability.EnableMeasurement();
			}
		}

		public void DeleteChart()
		{
			string areYouSure = _resources.GetTranslatedString("Are you sure you want to permanently delete the [{0}] chart file?");
			string deleteChartFileTitle = _resources.GetTranslatedString("Delete Chart File?");
			string selectedChart = _chartListManager.Selection;
			// Nothing is deleted and the list is not reloaded unless the user answers Yes.
			if (_shower.PopupYesNoMessageBox(string.Format(areYouSure, selectedChart), deleteChartFileTitle))
			{
				try
				{
					string chartFile = _inputInformationGetter.GetFullPathForName(selectedChart);
					_fileUtility.DeleteFile(chartFile);
				}
				catch
				{
					string errorMessageFormat = _resources.GetTranslatedString("Unable to delete the chart file [{0}]. It may be in use by another process");
					_shower.PopupMessageBox(string.Format(errorMessageFormat, selectedChart));
				}
				// The list is reloaded after a failed delete as well as after a successful one.
				_chartListManager.List = _inputInformationGetter.ListOfTargets;
			}
		}

		public void CreateNewChart()
		{
			_isEditingChart = false;
			// A new chart starts from the factory default for the system's default calibration
			// space. Because _isEditingChart is false, its Save never deletes a file.
			ICustomTargetInputInformation defaultChart = _chartFactory.CreateDefaultChart(_defaultSystemCalSpace.GetDefaultSystemCalSpaceType());
			_editorShower.Show(defaultChart, this);
			_chartListManager.List = _inputInformationGetter.ListOfTargets;
		}
		
		public void Save(ICustomTargetInputInformation chartData)
		{
			try
			{
				string chartName = chartData.TargetName;
				// The chart is kept in a file of its name: a chart without one is not saved.
				if (chartName.Length == 0)
				{
					_shower.PopupMessageBox(_resources.GetTranslatedString("Chart name cannot be blank"));
					return;
				}
				_inputInformationWriter.Write(chartData, chartName);
				// On rename the new file is written before the old one is deleted, so a failed
				// write keeps the old chart. A change of case only is written over the old file
				// where file names ignore case; the old file then goes only if the new one is
				// listed beside it.
				if(_isEditingChart && _oldChartName != chartName
					&& (!string.Equals(_oldChartName, chartName, StringComparison.OrdinalIgnoreCase) || _inputInformationGetter.ListOfTargets.Contains(chartName)))
				{
					// For example, renaming Press to Press2 deletes the Press file. Changing only
					// the case, Press to press, deletes the old file only if press is already
					// listed.
					try
					{
						string oldChartPath = _inputInformationGetter.GetFullPathForName(_oldChartName);
						_fileUtility.DeleteFile(oldChartPath);
					}
					catch
					{
					}
				}
			}
			catch
			{
				// A failure from Write or from the name check ends here and gets the
				// write-protected message. The editor is not told that the save failed.
				string errorMessageString = _resources.GetTranslatedString("Unable to save the chart. The file may be write-protected");
				_shower.PopupMessageBox(errorMessageString);
			}
		}
		#endregion
	}
}
