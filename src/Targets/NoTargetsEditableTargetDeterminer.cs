/*
 * Reports no editable targets for any standard type, returning a new empty list on each call and
 * passing false to the base.
 */
using ATSIICore;
using ATSIICore.Targets;
using System.Collections.Generic;

namespace ATSII.Targets
{
    public class NoTargetsEditableTargetDeterminer : EditableTargetDeterminer
    {
        public NoTargetsEditableTargetDeterminer() : base(false) { }

        public override List<EAttributeType> GetEditableTargets(EStandardType standardType)
        {
            return new List<EAttributeType>();
        }

    }
}
