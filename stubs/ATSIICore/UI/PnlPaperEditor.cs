// Replacement for the maker's ATSIICore.UI.PnlPaperEditor, written from this program's calls: the editor of the paper's targets.
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore.Targets;
using ATSIICore.UI.Targets;
namespace ATSIICore.UI
{
    public class PnlPaperEditor : TargetEditorPanel
    {
        public void SetTargetInk(TargetPaper target, IList<DeviceMeasurementCondition> supportedMeasurementConditions)
        {
            ShowTarget(target, supportedMeasurementConditions);
        }
    }
}
