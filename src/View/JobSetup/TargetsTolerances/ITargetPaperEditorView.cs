/*
 * The paper target editor behind an interface shaped like the ink one, without the
 * save-and-create-another switch. Its holder prepares it through the setters, shows it modally
 * with ShowDialog and disposes it.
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
    /// The paper target editor dialog, as the target shower opens it.
    /// </summary>
    public interface ITargetPaperEditorView : IDisposable
    {
        void SetTargetPaper(TargetPaper targetPaper, IList<DeviceMeasurementCondition> supportedMeasurementConditions);
        void SetFilterEditable(bool isFilterEditable);
        void SetDensityVisibleControls(bool isDensityOnly);
        void UpdateTargetFromHandheldData(IList<global::Handheld.HandheldData> handheldDatas);
        /// <summary>
        /// Unlike the ink editor's version, this takes an allowLabChange flag ahead of the three
        /// lists of editable attribute types.
        /// </summary>
        void SetEditableTarTols(bool allowLabChange, List<EAttributeType> editableTargetTypes,
            List<EAttributeType> editableActionToleranceTypes, List<EAttributeType> editableControlToleranceTypes);
        DialogResult ShowDialog();
    }
}
