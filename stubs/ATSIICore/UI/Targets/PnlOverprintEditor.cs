// Replacement for the maker's ATSIICore.UI.Targets.PnlOverprintEditor, written from this program's calls: the editor of a two-colour overprint's targets.
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore.Targets;

namespace ATSIICore.UI.Targets
{
    public class PnlOverprintEditor : TargetEditorPanel
    {
        public void SetTargetInk(TargetOverprint target, IList<DeviceMeasurementCondition> supportedMeasurementConditions)
        {
            ShowTarget(target, supportedMeasurementConditions);
        }
    }
}
