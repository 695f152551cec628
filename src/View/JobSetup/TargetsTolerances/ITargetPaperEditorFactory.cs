namespace ATSII.View.JobSetup.TargetsTolerances
{
    /// <summary>
    /// Makes the paper target editor dialog.
    /// </summary>
    public interface ITargetPaperEditorFactory
    {
        ITargetPaperEditorView CreateDlgTargetPaperEditor();
    }
}
