namespace ATSII.View.JobSetup.TargetsTolerances
{
    public interface ITargetPaperEditorFactory
    {
        ITargetPaperEditorView CreateDlgTargetPaperEditor();
    }
}
