/*
 * The ink target editor behind an interface, so the code that opens it needs only these calls. The
 * setters prepare the dialog, ShowDialog shows it modally and returns how it was closed, and as an
 * IDisposable it is disposed by whoever holds it.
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
    /// The ink target editor dialog, as the target shower opens it.
    /// </summary>
    public interface ITargetInkEditorView : IDisposable
    {
        void SetTargetInk(TargetInk targetInk, IList<DeviceMeasurementCondition> supportedMeasurementConditions);
        void SetDensityVisibleControls(bool isDensityOnly);
        void SetFilterEditable(bool isFilterEditable);
        void SetSaveAndCreateAnotherVisible(bool visible);
        /// <summary>
        /// global:: resolves Handheld from the root namespace, not from one nested under ATSII.
        /// </summary>
        void UpdateTargetFromHandheldData(IList<global::Handheld.HandheldData> handheldDatas);
        void SetEditableTarTols(List<EAttributeType> editableTargetTypes,
            List<EAttributeType> editableActionToleranceTypes, List<EAttributeType> editableControlToleranceTypes);
        DialogResult ShowDialog();
    }
}
