// P8: the program's own type, written from this program's calls (the members the target shower calls).
namespace ATSII.View.JobSetup.TargetsTolerances
{
    public interface ITargetPaperEditorFactory
    {
        ITargetPaperEditorView CreateDlgTargetPaperEditor();
    }
}
