// Replacement for the maker's ATSIICore.UI.Targets.PnlTargetEditor, written from this program's calls: the editor of an ink's targets (its solid and tints).
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore.Targets;

namespace ATSIICore.UI.Targets
{
    public class PnlTargetEditor : TargetEditorPanel
    {
        public void SetTargetInk(TargetInk target, IList<DeviceMeasurementCondition> supportedMeasurementConditions)
        {
            ShowTarget(target, supportedMeasurementConditions);
        }

        /// <summary>Shows the ink under every condition it has targets for.</summary>
        public void SetTargetInk(TargetInk target)
        {
            ShowTarget(target, null);
        }
    }
}
