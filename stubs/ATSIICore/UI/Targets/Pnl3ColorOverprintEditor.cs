// Replacement for the maker's ATSIICore.UI.Targets.Pnl3ColorOverprintEditor, written from this program's calls: the editor of a three-colour overprint's targets.
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore.Targets;

namespace ATSIICore.UI.Targets
{
    public class Pnl3ColorOverprintEditor : TargetEditorPanel
    {
        public void SetTargetInk(Target3ColorOverprint target, IList<DeviceMeasurementCondition> supportedMeasurementConditions)
        {
            ShowTarget(target, supportedMeasurementConditions);
        }
    }
}
