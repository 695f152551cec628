using System.Collections.Generic;
using ColorBar;
using System.Windows.Forms;
using GenericGUI;

namespace ATSII.Measurement.ZoneControl.TaskVerification
{
	/// <summary>
	/// An interface for a Verifier class that encapsulates checking patches IP cells, TopCounts,
	/// PrintSpeed, ect. Added to in order to mock a ForceManualMode() method in the class.
	/// </summary>
	internal interface ITaskVerifier
	{
		/// <summary>
		/// Verifies the scan data using detectors introduced from outside
		/// </summary>
		/// <param name="taskIndex">task index</param>
		/// <param name="measuredScanData">data</param>
		/// <param name="isRecognitionScan">is a test pattern scan</param>
		/// <param name="expectedNumPatches">the expected number of patches</param>
		/// <returns>true if passes all steps</returns>
		bool VerifyScan(int taskIndex, IList<PatchMeasured> measuredScanData, bool isRecognitionScan, int expectedNumPatches);

		/// <summary>
		/// Updates information that changes during a sheet
		/// </summary>
		/// <param name="parentFrm">new job info</param>
		/// <param name="shower"></param>
		void UpdateJobParams(IWin32Window parentFrm, Shower shower);
	}
}
