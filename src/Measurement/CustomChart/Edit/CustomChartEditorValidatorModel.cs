/*
 * Checks chart names and chart layout parameters for the custom chart editor. Every failure shows
 * a translated message box. ValidateName also reports its outcome through NameValidationSucceeded
 * or NameValidationFailed. OriginalName must hold the name the chart had when editing began, so
 * that keeping that name is not treated as a duplicate. AreProfileParametersValid runs the target
 * calculator on the chart's sizes and rejects a layout that does not fit.
 */
using GenericGUI;
using AlraLio.Utility.FileIO;
using AlraLio.Utility.Mvp;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using ATSIICore.Profiling;
using AlraLio.Localization;

namespace ATSII.Measurement.CustomChart.Edit
{
	public class CustomChartEditorValidatorModel : ICustomChartEditorValidatorModel
	{
		private readonly IListManagerModel<string> chartList;
		private readonly IFileValidator fileValidator;
        private readonly ATSIICore.Profiling.IProfileTargetCalculator chartCalculator;
		private readonly IErrorShower shower;
		private readonly IResourceBundle resources;

		private string originalName;

		public event GenericEventHandler NameValidationFailed;
		public event GenericEventHandler NameValidationSucceeded;

		public CustomChartEditorValidatorModel(IListManagerModel<string> chartList,
			IFileValidator fileValidator, ATSIICore.Profiling.IProfileTargetCalculator chartCalculator,
			IErrorShower shower, IResourceBundle resources)
		{
			this.chartList = chartList;
			this.fileValidator = fileValidator;
			this.chartCalculator = chartCalculator;
			this.shower = shower;
			this.resources = resources;
		}

		public string OriginalName
		{
			get
			{
				return originalName;
			}
			set
			{
				originalName = value;
			}
		}

		public bool ValidateName(string nameToValidate)
		{
			bool validationPassed = true;

			string message = "";

			// The checks below still run after this one. A later failure overwrites the message,
			// so only one message is shown.
			if (nameToValidate.Length == 0)
			{
				message = resources.GetTranslatedString("Chart name cannot be blank");
				validationPassed = false;
			}

			// Checking for illegal characters first means a duplicate lookup is only made for a
			// name that could be a file name.
			if (fileValidator.ContainsIllegalCharacters(nameToValidate))
			{
				message = resources.GetTranslatedString("Chart name contains invalid characters");
				validationPassed = false;
			}
			else if (nameToValidate != originalName &&
				chartList.Contains(nameToValidate))
			{
				message = string.Format(resources.GetTranslatedString("That chart name already exists"), nameToValidate);
				validationPassed = false;
			}

			if (validationPassed)
			{
				GenericEventHandlerHelper.FireEvent(NameValidationSucceeded);
			}
			else
			{
				string caption = resources.GetTranslatedString("Custom Chart Name Error");
				shower.PopupMessageBoxWithTitle(message, caption);
				GenericEventHandlerHelper.FireEvent(NameValidationFailed);
			}

			return validationPassed;
		}

		/// <summary>
		/// Fails for a chart without patches (nothing to measure) and when the rows needed for the
		/// patch layout are taller than the chart, for example 4 rows of height 15 = 60 &gt; 50.
		/// </summary>
		public bool AreProfileParametersValid(ICustomTargetInputInformation chartData)
		{
			TProfileParameters paramIn = chartData.ProfileParams;
			double targetHeight = chartData.TargetHeight;

			int numberOfPatches = chartData.NumberOfPatches;
			// The height is truncated for the calculator, but the check below compares against the
			// full double. For example, 50.7 is passed as 50 and compared as 50.7.
			chartCalculator.Initialize(numberOfPatches,
				eApertureType.Square,
				chartData.TargetWidth,
				paramIn.PatchWidth,
				paramIn.PatchHeight,
				(int)targetHeight);

			// The calculator is initialised even when there are no patches, but its result is not
			// needed in that case.
			if (numberOfPatches == 0 || chartCalculator.RowCount * chartCalculator.PatchHeight > targetHeight)
			{
				string caption = resources.GetTranslatedString("Custom Chart Parameters Error");
				string message = resources.GetTranslatedString("Invalid Chart Definition");
				shower.PopupMessageBoxWithTitle(message, caption);
				return false;
			}

			return true;
		}
	}
}
