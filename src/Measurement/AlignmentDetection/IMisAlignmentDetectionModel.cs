/*
 * Supplies misalignment messages and takes write-only flags for deleting the sheet or disabling
 * detection.
 */
using ATSIICore.Util;

namespace ATSII.Measurement.AlignmentDetection
{
	public interface IMisAlignmentDetectionModel
	{
		string GetDetailedErrorMessage();
		bool DeleteSheet { set; }
		bool DisableDetection { set; }
		string GetDisableMisAlignmentDetectionMessage();
	}
}
