/*
 * Holds the chart being edited and runs an edit session around it. Assigning ChartData raises
 * InitializeData. StartEditSession gives the validator the current name, starts handheld listening
 * with the chart's density status, and asks for name editing when the chart has no name yet. Save
 * checks the new parameters with the validator and builds a fresh chart object. That object merges
 * the user's edits with values kept from the current chart, then raises SaveRequested.
 * EditSessionEnded stops the handheld listener.
 */
using AlraLio.Utility;
using ATSIICore;
using ATSIICore.Util;
using AlraLio.ColorEnumerations;
using AlraLio.Localization;

namespace ATSII.Measurement.CustomChart.Edit
{
	public class CustomChartEditorModel : ICustomChartEditorModel
	{
		private readonly ICustomChartEditorValidatorModel validator;
		private readonly IChartDataResizer resizer;
		private readonly ICustomChartEditorHandheldModel handheld;

		private ICustomTargetInputInformation chartData;
		/// <summary>
		/// True while a chart that started with an empty name still has no validated name. While it
		/// is set, cancelling the name edit cancels the whole session.
		/// </summary>
		private bool mustSetName;

		public event GenericEventHandler InitializeData;
		public event GenericEventHandler SaveRequested;
		public event GenericEventHandler StartNameEditing;
		public event GenericEventHandler CancelEditSession;

		public CustomChartEditorModel(ICustomChartEditorValidatorModel validator,
			IChartDataResizer resizer, ICustomChartEditorHandheldModel handheld)
		{
			this.validator = validator;
			this.resizer = resizer;
			this.handheld = handheld;

			mustSetName = false;

			// A successful name validation clears mustSetName, so a later NameChangeCancelled no
			// longer ends the session.
			validator.NameValidationSucceeded += ResetNameSetFlag;
		}

		private void ResetNameSetFlag()
		{
			mustSetName = false;
		}

		public ICustomTargetInputInformation ChartData
		{
			get
			{
				return chartData;
			}
			set
			{
				chartData = value;
				// The event fires on every assignment, even when the same object is assigned
				// again.
				GenericEventHandlerHelper.FireEvent(InitializeData);
			}
		}

		/// <summary>
		/// Requires ChartData to have been set. If validation fails, nothing changes and no event
		/// fires.
		/// </summary>
		public void Save(ICustomTargetInputInformation newData)
		{
			if (validator.AreProfileParametersValid(newData))
			{
				int numberOfPatches = newData.NumberOfPatches;
				
				System.Collections.Generic.Dictionary<int, CustomTargetPatch> targetPatches;

				// A custom mapping keeps its patches exactly as they are. Otherwise the resizer
				// fits the existing patches to the new count, for example 5.
				bool customMapping = chartData.HasCustomMapping;
				if (customMapping)
				{
					targetPatches = chartData.CustomTargetPatches;
				}
				else
				{
					targetPatches = resizer.Resize(chartData.CustomTargetPatches, numberOfPatches);
				}

				TProfileParameters paramIn = newData.ProfileParams;
				TProfileParameters paperParams = chartData.ProfileParams;

				// Name, size, patch count, paper densities and patch size come from newData.
				// Illuminant/observer, density status, calibration space, mapping flag, patches
				// and spectral output come from the current chart.
				chartData = new CustomTargetInputInformation(
					newData.TargetName,
					new TProfileParameters(
						paramIn.DensityVisualPaper,
						paramIn.DensityCyanPaper,
						paramIn.DensityMagentaPaper,
						paramIn.DensityYellowPaper,
						paperParams.IllumObs,
						paperParams.DensityStatus,
						paramIn.PatchHeight,
						paramIn.PatchWidth,
						MeasuredCalSpaceTypeUtility.GetCalSpaceType(paperParams.CalibrationSpaceType)),
					numberOfPatches,
					newData.TargetWidth,
					newData.TargetHeight,
					customMapping,
					targetPatches,
					chartData.OutputSpectralData);

				// chartData is assigned to the field directly, so InitializeData is not raised.
				// Handlers read the saved chart from ChartData.
				GenericEventHandlerHelper.FireEvent(SaveRequested);
			}
		}

		public void StartEditSession()
		{
			string currentChartName = chartData.TargetName;
			validator.OriginalName = currentChartName;

			handheld.StartListening(chartData.ProfileParams.DensityStatus);	
			// An empty name marks a new chart, which must be named before it can be kept.
			if (currentChartName.Length == 0)
			{
				mustSetName = true;
				GenericEventHandlerHelper.FireEvent(StartNameEditing);
			}
		}

		public void NameChangeCancelled()
		{
			// Nothing happens for a chart that already had a name or has since passed name
			// validation.
			if (mustSetName)
			{
				GenericEventHandlerHelper.FireEvent(CancelEditSession);
			}
		}

		public void EditSessionEnded()
		{
			handheld.StopListening();
		}
	}
}
