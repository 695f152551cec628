/*
 * Each call returns a new form, either the overprint editor or the three-color overprint editor,
 * typed as its view interface so callers depend only on that interface.
 */
using ATSIICore.UI.Targets;

namespace ATSII.View.JobSetup.TargetsTolerances
{
    public class TargetOverprintEditorFactory:ITargetOverprintFactory
    {
       public ITargetOverprintEditorView CreateTargetOverprintEditor()
       {
           return new FrmPressToolTargetOverprintEditor();
       }

       public ITargetThreeColorOverprintView CreateTarget3ColorOverprintEditor()
       {
           return new FrmPressToolTarget3COverprintEditor();
       }
    }
}
