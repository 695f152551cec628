// Replacement for the maker's ATSIICore.Targets.ITargetShower, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;

namespace ATSIICore.Targets
{
    /// <summary>
    /// Opens the editor of a target, with the targets and tolerances the user may change and the
    /// measurement conditions the job is measured under, and shows errors.
    /// </summary>
    public interface ITargetShower
    {
        DialogResult PopupTargetInkEditor(TargetInk target, bool bIsDensityOnly, bool bIsFilterEditable,
            List<EAttributeType> editableTargets, List<EAttributeType> editableActionTolerances,
            List<EAttributeType> editableControlTolerances, IList<DeviceMeasurementCondition> measurementConditions);

        DialogResult PopupTargetPaperEditor(TargetPaper target, bool bIsDensityOnly, bool bIsFilterEditable,
            List<EAttributeType> editableTargets, List<EAttributeType> editableActionTolerances,
            List<EAttributeType> editableControlTolerances, IList<DeviceMeasurementCondition> measurementConditions);

        DialogResult PopupTargetOverprintEditor(TargetOverprint target,
            List<EAttributeType> editableTargets, List<EAttributeType> editableActionTolerances,
            List<EAttributeType> editableControlTolerances, IList<DeviceMeasurementCondition> measurementConditions);

        DialogResult PopupTarget3ColorOverprintEditor(Target3ColorOverprint target,
            List<EAttributeType> editableTargets, List<EAttributeType> editableActionTolerances,
            List<EAttributeType> editableControlTolerances, IList<DeviceMeasurementCondition> measurementConditions);

        DialogResult PopupTargetGrayBalanceEditor(TargetGrayBalance target,
            List<EAttributeType> editableTargets, List<EAttributeType> editableActionTolerances,
            List<EAttributeType> editableControlTolerances, IList<DeviceMeasurementCondition> measurementConditions);

        void PopupErrorMessageBox(Exception ex);
    }
}
