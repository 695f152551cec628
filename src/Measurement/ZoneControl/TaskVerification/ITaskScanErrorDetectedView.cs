using System;

namespace ATSII.Measurement.ZoneControl.TaskVerification
{
	/// <summary>
	/// Interface that allows associated error views to be mocked.
	/// </summary>
	internal interface ITaskScanErrorDetectedView : IBasicScanErrorDetectedView
	{
		/// <summary>
		/// This should disable error checking in this view and in the case
		/// that it is reopened
		/// </summary>
		event Action DisableErrorDetectionEvent;
		
		/// <summary>
		/// The colorregionview to link up to
		/// </summary>
		ColorRegionViewer.IColorRegionViewerView ColorRegionViewerView { get;}

		/// <summary>
		/// The check status of the disable error detection checkbox
		/// </summary>
		bool DisableErrorDetectionChecked { get; set;}

		/// <summary>
		/// The text next to the disable error detection checkbox
		/// </summary>
		string DisableErrorDetectionMessage { set;}
	}
}
