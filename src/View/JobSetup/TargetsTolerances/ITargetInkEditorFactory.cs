// P8: the program's own type, written from this program's calls (the members the target shower calls).
using GenericGUI;

namespace ATSII.View.JobSetup.TargetsTolerances
{
    public interface ITargetInkEditorFactory
    {
        ITargetInkEditorView CreateDlgTargetInkEditor(Shower shower);
    }
}
