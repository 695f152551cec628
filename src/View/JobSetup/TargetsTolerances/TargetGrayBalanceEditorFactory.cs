/*
 * Supplies the gray-balance editor view by creating a new FrmPressToolTargetGrayBalanceEditor on
 * every call.
 */
using ATSIICore.UI.Targets;

namespace ATSII.View.JobSetup.TargetsTolerances
{
    public class TargetGrayBalanceEditorFactory : ITargetGrayBalanceFactory{
        
        public ITargetGrayBalanceView CreateTargetGrayBalanceEditor(){
            return new FrmPressToolTargetGrayBalanceEditor();
        }
    }
}
