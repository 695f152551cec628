/*
 * Declares a view for colorbar misalignment detection. It raises four events and takes message
 * text through two write-only properties. Its disable flag can be both read and set, and Close
 * shuts the view.
 */
using AlraLio.Utility;

namespace ATSII
{
    public interface ICapricornMisAlignmentDetectionView
    {
        event GenericEventHandler DeleteSheetEvent;
        event GenericEventHandler KeepSheetEvent;
        event GenericEventHandler DisableMisAlignmentDetectionEvent;
        event GenericEventHandler CloseEvent;
        string DetailedErrorMessage { set; }
        bool DisableMisAlignmentDetectionChecked { get; set; }
        string DisableMisAlignmentDetectionMessage { set; }
        void Close();
    }
}
