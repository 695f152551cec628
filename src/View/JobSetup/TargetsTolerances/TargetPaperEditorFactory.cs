/*
 * Creates a new FrmPressToolTargetPaperEditor per call; the method is virtual so a subclass can
 * return another view.
 */
using ATSIICore.UI;

namespace ATSII.View.JobSetup.TargetsTolerances
{
    public class TargetPaperEditorFactory:ITargetPaperEditorFactory
    {
        public virtual ITargetPaperEditorView CreateDlgTargetPaperEditor()
        {
            return new FrmPressToolTargetPaperEditor();
        }
    }
}
