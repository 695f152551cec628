using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using ATSIICore;
using ATSIICore.Targets;

namespace ATSII.View.JobSetup.TargetsTolerances
{
    /// <summary>
    /// The three-colour overprint target editor dialog, as the target shower opens it.
    /// </summary>
    public interface ITargetThreeColorOverprintView : IDisposable
    {
        void SetTarget3ColorOverprint(Target3ColorOverprint targetOverprint, IList<DeviceMeasurementCondition> supportedMeasurementConditions);
        void SetEditableTarTols(List<EAttributeType> editableTargetTypes,
            List<EAttributeType> editableActionToleranceTypes, List<EAttributeType> editableControlToleranceTypes);
        DialogResult ShowDialog();
    }
}
