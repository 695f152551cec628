using GenericGUI;

namespace ATSII.View.JobSetup.TargetsTolerances
{
    /// <summary>
    /// Makes the ink target editor dialog; the shower is for the messages of the dialog.
    /// </summary>
    public interface ITargetInkEditorFactory
    {
        ITargetInkEditorView CreateDlgTargetInkEditor(Shower shower);
    }
}
