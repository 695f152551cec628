/*
 * It is filled through these setters and run with ShowDialog, whose DialogResult reports how it
 * was closed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using ATSIICore;
using ATSIICore.Targets;

namespace ATSII.View.JobSetup.TargetsTolerances
{
    /// <summary>
    /// The grey balance target editor dialog, as the target shower opens it.
    /// </summary>
    public interface ITargetGrayBalanceView : IDisposable
    {
        void SetTargetGrayBalance(TargetGrayBalance target, IList<DeviceMeasurementCondition> supportedMeasurementConditions);
        void SetG7VisibleControls(bool showG7);
        /// <summary>
        /// The three lists separately name which attribute types may have targets, action
        /// tolerances and control tolerances edited.
        /// </summary>
        void SetEditableTarTols(List<EAttributeType> editableTargetTypes,
            List<EAttributeType> editableActionToleranceTypes, List<EAttributeType> editableControlToleranceTypes);
        DialogResult ShowDialog();
    }
}
