// Replacement for the maker's ATSIICore.UI.Targets.PnlGrayBalanceEditor, written from this program's calls: the editor of a grey balance patch's targets.
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore.Targets;

namespace ATSIICore.UI.Targets
{
    public class PnlGrayBalanceEditor : TargetEditorPanel
    {
        public void SetTargetInk(TargetGrayBalance target, IList<DeviceMeasurementCondition> supportedMeasurementConditions)
        {
            ShowTarget(target, supportedMeasurementConditions);
        }

        private bool _showG7 = true;

        /// <summary>Shows or hides the G7 attributes (shown for G7 jobs).</summary>
        public void SetG7VisibleControls(bool showG7)
        {
            _showG7 = showG7;
            ShowRows();
        }

        protected override bool ShowsAttribute(EAttributeType attribute)
        {
            return _showG7 || !System.Linq.Enumerable.Any(AttributeNames(attribute), n => n.IndexOf("G7", System.StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }
}
