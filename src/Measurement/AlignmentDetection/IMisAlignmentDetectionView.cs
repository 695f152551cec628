/*
 * Describes a misalignment-detection dialog that raises delete, keep, disable-detection and close
 * events, and takes an error message and checkbox text from its presenter.
 */
using System.Windows.Forms;
using AlraLio.Utility;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using ColorRegionViewer;
using GenericGUI;

namespace ATSII.Measurement.AlignmentDetection
{
	public interface IMisAlignmentDetectionView
	{
        event GenericEventHandler DeleteSheetEvent;
        event GenericEventHandler KeepSheetEvent;
        event GenericEventHandler DisableMisAlignmentDetectionEvent;
        event GenericEventHandler CloseEvent;

        string DetailedErrorMessage { set; }
        /// <summary>
        /// Readable as well as settable, so the presenter can read back the user's choice.
        /// </summary>
        bool DisableMisAlignmentDetectionChecked { get; set; }
        string DisableMisAlignmentDetectionMessage { set; }

        void Close();
    }
}
