// Replacement for the maker's ATSIICore.UI.Targets.ITargetOverprintFactory, written from this program's calls: the factory of an editor
// dialog, which the program's own factory implements.
using ATSII.View.JobSetup.TargetsTolerances;

namespace ATSIICore.UI.Targets
{
    public interface ITargetOverprintFactory
    {
        ITargetOverprintEditorView CreateTargetOverprintEditor();
        ITargetThreeColorOverprintView CreateTarget3ColorOverprintEditor();
    }
}
