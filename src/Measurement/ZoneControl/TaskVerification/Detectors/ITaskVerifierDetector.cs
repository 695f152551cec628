using System.Collections.Generic;
using ColorBar;

namespace ATSII.Measurement.ZoneControl.TaskVerification.Detectors
{
	/// <summary>
	/// Status of the error detector
	/// </summary>
	internal enum ETaskVerifierDetectorStatus
	{
		/// <summary>
		/// No error detected
		/// </summary>
		Ok,

		/// <summary>
		/// Error: too many patches on the sheet dud'ed
		/// </summary>
		TooManyDuds,

		/// <summary>
		/// There was not enough data scanned in for the algorithm to work
		/// </summary>
		NotEnoughScannedData
	}

	/// <summary>
	/// General Interface for Task Verifier Error Detectors
	/// </summary>
	internal interface ITaskVerifierDetector
	{
		/// <summary>
		/// Do an error detection check
		/// </summary>
		/// <param name="measuredScanData">data coming from a scan</param>
		/// <param name="isRecognitionScan">is test pattern recognition turned on</param>
		/// <param name="expectedNumPatches">the number of patches in the current test pattern</param>
		/// <returns></returns>
		ETaskVerifierDetectorStatus PerformCheck(IList<PatchMeasured> measuredScanData, bool isRecognitionScan, int expectedNumPatches);
		/// <summary>
		/// Returns the error message
		/// </summary>
		/// <returns></returns>
		string GetErrorMessage();
	}
}
