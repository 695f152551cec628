using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using ATSIICore;
using ATSIICore.Targets;

namespace ATSII.View.JobSetup.TargetsTolerances
{
    /// <summary>
    /// The two-colour overprint target editor dialog, as the target shower opens it.
    /// </summary>
    public interface ITargetOverprintEditorView : IDisposable
    {
        void SetTargetOverprint(TargetOverprint targetOverprint, IList<DeviceMeasurementCondition> supportedMeasurementConditions);
        void SetEditableTarTols(List<EAttributeType> editableTargetTypes,
            List<EAttributeType> editableActionToleranceTypes, List<EAttributeType> editableControlToleranceTypes);
        DialogResult ShowDialog();
    }
}
