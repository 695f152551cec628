// Replacement for the maker's TargetLibraryEditor.TargetShower, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using ATSII.View.JobSetup.TargetsTolerances;
using ATSIICore;
using ATSIICore.Targets;
using ATSIICore.UI.Targets;
using AlraLio.UI.Scalable.Form;
using ATSIICore.Util;
using GenericGUI;
using Handheld;

namespace TargetLibraryEditor
{
    /// <summary>
    /// Opens the editor dialog of a target over the parent window: the editor of its kind is made
    /// by the factory given, shows the target, its editable targets and tolerances and the
    /// measurement conditions it may be given in, and changes the target when the user saves.
    /// Returns how the dialog was closed.
    /// </summary>
    public class TargetShower : ITargetShower
    {
        private readonly Form m_parent;
        private readonly bool m_bSaveAndCreateAnotherVisible;
        private readonly ITargetInkEditorFactory m_inkEditorFactory;
        private readonly ITargetPaperEditorFactory m_paperEditorFactory;
        private readonly ITargetOverprintFactory m_overprintFactory;
        private readonly ITargetGrayBalanceFactory m_grayBalanceFactory;
        private readonly HandheldEventHelper m_handheldEventHelper;
        private readonly InstrumentOptions m_instrumentOptions;
        private readonly ICurrentSystemCalSpaceType m_currentSystemCalSpaceType;
        private readonly ICurrentMeasurementConditionHolder m_currentMeasurementConditionHolder;
        private readonly ATS2IniFile m_ats2IniFile;
        private readonly Shower m_shower;

        /// <param name="bSaveAndCreateAnotherVisible">whether the ink editor offers to save and
        /// create another target (the library editor does, the job's targets don't)</param>
        public TargetShower(Form parent, bool bSaveAndCreateAnotherVisible, ITargetInkEditorFactory inkEditorFactory,
                            ITargetPaperEditorFactory paperEditorFactory, ITargetOverprintFactory overprintFactory,
                            ITargetGrayBalanceFactory grayBalanceFactory, HandheldEventHelper handheldEventHelper,
                            InstrumentOptions instrumentOptions, ICurrentSystemCalSpaceType currentSystemCalSpaceType,
                            ICurrentMeasurementConditionHolder currentMeasurementConditionHolder, ATS2IniFile ats2IniFile)
        {
            m_parent = parent;
            m_bSaveAndCreateAnotherVisible = bSaveAndCreateAnotherVisible;
            m_inkEditorFactory = inkEditorFactory;
            m_paperEditorFactory = paperEditorFactory;
            m_overprintFactory = overprintFactory;
            m_grayBalanceFactory = grayBalanceFactory;
            m_handheldEventHelper = handheldEventHelper;
            m_instrumentOptions = instrumentOptions;
            m_currentSystemCalSpaceType = currentSystemCalSpaceType;
            m_currentMeasurementConditionHolder = currentMeasurementConditionHolder;
            m_ats2IniFile = ats2IniFile;
            m_shower = new Shower(parent);
        }

        public DialogResult PopupTargetInkEditor(TargetInk target, bool bIsDensityOnly, bool bIsFilterEditable,
            List<EAttributeType> editableTargets, List<EAttributeType> editableActionTolerances,
            List<EAttributeType> editableControlTolerances, IList<DeviceMeasurementCondition> measurementConditions)
        {
            using (ITargetInkEditorView view = m_inkEditorFactory.CreateDlgTargetInkEditor(m_shower))
            {
                view.SetTargetInk(target, measurementConditions);
                view.SetDensityVisibleControls(bIsDensityOnly);
                view.SetFilterEditable(bIsFilterEditable);
                view.SetSaveAndCreateAnotherVisible(m_bSaveAndCreateAnotherVisible);
                view.SetEditableTarTols(editableTargets, editableActionTolerances, editableControlTolerances);
                return ShowWithHandheld(view, view.ShowDialog, view.UpdateTargetFromHandheldData);
            }
        }

        /// <summary>The paper's L*a*b* may always be entered.</summary>
        public DialogResult PopupTargetPaperEditor(TargetPaper target, bool bIsDensityOnly, bool bIsFilterEditable,
            List<EAttributeType> editableTargets, List<EAttributeType> editableActionTolerances,
            List<EAttributeType> editableControlTolerances, IList<DeviceMeasurementCondition> measurementConditions)
        {
            using (ITargetPaperEditorView view = m_paperEditorFactory.CreateDlgTargetPaperEditor())
            {
                view.SetTargetPaper(target, measurementConditions);
                view.SetDensityVisibleControls(bIsDensityOnly);
                view.SetFilterEditable(bIsFilterEditable);
                view.SetEditableTarTols(true, editableTargets, editableActionTolerances, editableControlTolerances);
                return ShowWithHandheld(view, view.ShowDialog, view.UpdateTargetFromHandheldData);
            }
        }

        public DialogResult PopupTargetOverprintEditor(TargetOverprint target,
            List<EAttributeType> editableTargets, List<EAttributeType> editableActionTolerances,
            List<EAttributeType> editableControlTolerances, IList<DeviceMeasurementCondition> measurementConditions)
        {
            using (ITargetOverprintEditorView view = m_overprintFactory.CreateTargetOverprintEditor())
            {
                view.SetTargetOverprint(target, measurementConditions);
                view.SetEditableTarTols(editableTargets, editableActionTolerances, editableControlTolerances);
                return view.ShowDialog();
            }
        }

        public DialogResult PopupTarget3ColorOverprintEditor(Target3ColorOverprint target,
            List<EAttributeType> editableTargets, List<EAttributeType> editableActionTolerances,
            List<EAttributeType> editableControlTolerances, IList<DeviceMeasurementCondition> measurementConditions)
        {
            using (ITargetThreeColorOverprintView view = m_overprintFactory.CreateTarget3ColorOverprintEditor())
            {
                view.SetTarget3ColorOverprint(target, measurementConditions);
                view.SetEditableTarTols(editableTargets, editableActionTolerances, editableControlTolerances);
                return view.ShowDialog();
            }
        }

        /// <summary>The G7 attributes are shown for a G7 target.</summary>
        public DialogResult PopupTargetGrayBalanceEditor(TargetGrayBalance target,
            List<EAttributeType> editableTargets, List<EAttributeType> editableActionTolerances,
            List<EAttributeType> editableControlTolerances, IList<DeviceMeasurementCondition> measurementConditions)
        {
            using (ITargetGrayBalanceView view = m_grayBalanceFactory.CreateTargetGrayBalanceEditor())
            {
                view.SetTargetGrayBalance(target, measurementConditions);
                view.SetG7VisibleControls(target.TargetColor.StandardType == EStandardType.G7);
                view.SetEditableTarTols(editableTargets, editableActionTolerances, editableControlTolerances);
                return view.ShowDialog();
            }
        }

        public void PopupErrorMessageBox(Exception ex)
        {
            m_shower.PopupErrorMessageBox(ex);
        }

        /// <summary>
        /// Shows an ink or paper editor while the handheld measures into it: each measurement
        /// becomes the colour the editor shows (a key in the editor measures with the virtual
        /// handheld), errors are shown.
        /// </summary>
        private DialogResult ShowWithHandheld(object view, Func<DialogResult> showDialog, Action<IList<HandheldData>> updateFromHandheld)
        {
            if (m_handheldEventHelper == null)
            {
                return showDialog();
            }
            HandheldDelegate listener = e =>
            {
                updateFromHandheld(e.Data);
                return true;
            };
            m_handheldEventHelper.ConfigureHandheldListener(listener, PopupErrorMessageBox, view as IWin32Window,
                view as IKeyCallThrough, m_instrumentOptions, m_currentSystemCalSpaceType,
                m_currentMeasurementConditionHolder, m_ats2IniFile);
            try
            {
                return showDialog();
            }
            finally
            {
                m_handheldEventHelper.RemoveHandheldListener(listener);
            }
        }
    }
}
