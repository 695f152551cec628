using GenericGUI;

namespace ATSII.View.JobSetup.TargetsTolerances
{
    public interface ITargetInkEditorFactory
    {
        ITargetInkEditorView CreateDlgTargetInkEditor(Shower shower);
    }
}
