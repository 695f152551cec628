/*
 * Shows the misalignment viewer for an error message under a parent window and returns a bool
 * result.
 */
using GenericGUI;
using System.Windows.Forms;

namespace ATSII.Measurement.AlignmentDetection
{
	public interface IColorbarMisalignmentDetectorLauncher
	{
		bool LaunchColorbarMisalignmentViewer(string detailedErrorMsg, IWin32Window parentFrm, Shower shower, CurrentColorRegionObjects colorRegionObjects);
	}
}
