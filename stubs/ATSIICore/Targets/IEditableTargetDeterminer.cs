// Replacement for the maker's ATSIICore.Targets.IEditableTargetDeterminer, written from this program's calls.
using System.Collections.Generic;

namespace ATSIICore.Targets
{
    /// <summary>
    /// Which targets and tolerances the user may change under a standard.
    /// </summary>
    public interface IEditableTargetDeterminer
    {
        List<EAttributeType> GetEditableTargets(EStandardType standardType);
        List<EAttributeType> GetEditableActionTolerances(EStandardType standardType);
        List<EAttributeType> GetEditableControlTolerances(EStandardType standardType);
    }
}
