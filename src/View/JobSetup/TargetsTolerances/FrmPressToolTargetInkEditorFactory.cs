/*
 * This file supplies ink target editor views as new FrmPressToolTargetEditor instances bound to
 * the caller's Shower.
 */
using ATSIICore.UI;
using GenericGUI;

namespace ATSII.View.JobSetup.TargetsTolerances
{
    public class FrmPressToolTargetInkEditorFactory : ITargetInkEditorFactory
    {
        public virtual ITargetInkEditorView CreateDlgTargetInkEditor(Shower shower)
        {
            return new FrmPressToolTargetEditor(shower);
        }
    }
}
