/*
 * Runs the targets and tolerances dialog. It fills the view with the wide tolerance controls and
 * the press ink wells, then handles events from the view and from the details controller: ink well
 * and patch selection, target edits, G7 import, save and close. Selecting an ink well sets the
 * model's segment and loads its color bar. Selecting a patch sets the model's selected index and
 * reloads the details panel, so edits and G7 imports act on the target the model holds as
 * selected. Edited targets are stored in the model right away, while save stores all modified
 * targets and wide tolerances and then runs TVF handling for each modified sheet side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ATSII.TarTols.Data;
using ATSII.TarTols.UI;
using ATSIICore;
using ATSIICore.OutputGenerator;
using ATSIICore.Targets;
using ATSIICore.UI;
using ATSIICore.WideTolerance;
using AlraLio.ColorContainer;
using AlraLio.Utility;

namespace ATSII.TarTols
{
    public class TarTolsController
    {
        #region data members

        private readonly ITarTolsView m_tarTolsView;
        private readonly TarTolsModel m_model;
        private readonly ITargetShower m_shower;
        /// <summary>
        /// Filled by LoadInkWells from the top and, for perfecting jobs, the second press ink
        /// wells. Later reads of start numbers and color containers, including in LoadFirstInkWell,
        /// return the results of that parse.
        /// </summary>
        private readonly PnlPressInkWellsUtility m_pressUtil;
        private readonly ITVFHandlerContainer m_tvfHandlerContainer;
        private readonly IJobContainerLoader m_jobContainerLoader;
        private readonly ATS2IniFileReader m_iniFileReader;
        private readonly IEditableTargetDeterminer editableTarTolDeterminer;
        /// <summary>
        /// Not injected: the constructor builds it from the view's target details panel. Its events
        /// carry target edits, G7 imports and stored modifications back to this controller.
        /// </summary>
        private readonly ITarTolDetailsController m_tarTolDetailsController;
        private readonly IEditableTargetsRules m_editableTargetsRules;
        /// <summary>
        /// Supplies the measurement conditions passed to the target editors. The details panel
        /// instead takes its conditions from the model.
        /// </summary>
        private readonly ICurrentMeasurementConditionHolder _currentMeasurementConditionHolder;

        #endregion

        #region Init

        /// <summary>
        /// The details controller is created before InitializeEvents subscribes to it. Handlers are
        /// wired last, so the wide tolerance and ink well setup runs before any view or details
        /// event can reach this controller.
        /// </summary>
        public TarTolsController(ITarTolsView tarTolsView, TarTolsModel model, ITargetShower shower, PnlPressInkWellsUtility pressUtil,
            ITVFHandlerContainer tvfHandlerContainer, IJobContainerLoader jobContainerLoader, ATS2IniFileReader iniFileReader,
            ITarTolDetailsControllerFactory tarTolDetailsControllerFactory, IEditableTargetDeterminer editableTarTolDeterminer,
            IEditableTargetsRules editableTargetsRules, ICurrentMeasurementConditionHolder currentMeasurementConditionHolder)
        {
            m_tarTolsView = tarTolsView;
            m_model = model;
            m_shower = shower;
            m_pressUtil = pressUtil;
            m_tarTolDetailsController = tarTolDetailsControllerFactory.createTarTolDetailsController(m_tarTolsView.PnlTarTolData);
            m_tvfHandlerContainer = tvfHandlerContainer;
            m_jobContainerLoader = jobContainerLoader;
            m_iniFileReader = iniFileReader;
            this.editableTarTolDeterminer = editableTarTolDeterminer;
            m_editableTargetsRules = editableTargetsRules;
            _currentMeasurementConditionHolder = currentMeasurementConditionHolder;
            InitWideTolerances();
            LoadInkWells();
            InitializeEvents();
        }

        /// <summary>
        /// The back control is shown only when both the model's display flag is set and the job is
        /// perfecting. For example, with DisplayWideTolerances true on a one-sided job, the front
        /// control is visible and the back one is hidden. The model gets both views before either
        /// ValueUpdated handler is attached.
        /// </summary>
        private void InitWideTolerances()
        {
            m_tarTolsView.SetBackWideToleranceVisible(m_model.IsPerfectingJob());
            IWideToleranceView wideToleranceViewFront = m_tarTolsView.GetWideToleranceViewFront();
            wideToleranceViewFront.SetWideToleranceLabelBasedOnBackAndFront("front");
            IWideToleranceView wideToleranceViewBack = m_tarTolsView.GetWideToleranceViewBack();
            wideToleranceViewBack.SetWideToleranceLabelBasedOnBackAndFront("back");
            m_model.InitWideTolerances(wideToleranceViewFront, wideToleranceViewBack);
            wideToleranceViewFront.ValueUpdated += OnWideToleranceUpdated;
            wideToleranceViewBack.ValueUpdated += OnWideToleranceUpdated;
            bool displayWideTolerances = m_model.DisplayWideTolerances;
            wideToleranceViewFront.Visible = displayWideTolerances;
            wideToleranceViewBack.Visible = displayWideTolerances && m_model.IsPerfectingJob();
        }

        private void InitializeEvents()
        {
            m_tarTolDetailsController.eModifyTarget += onModifySelectedTarget;
            m_tarTolDetailsController.eImportG7Tolerances += onImportG7Tolerances;
            m_tarTolDetailsController.eModifiedSelectedTarget += UpdateTarget;
            m_tarTolsView.eInkWellClicked += onInkWellSelectedEvent;
            m_tarTolsView.ePatchSelected += onPatchSelectedEvent;
            m_tarTolsView.CloseButtonClicked += CloseDialog;
            m_tarTolsView.SaveButtonClicked += onSaveEvent;
        }

        /// <summary>
        /// If storing throws, HandleTVF is skipped and the error is shown. The view is closed in
        /// every case because Close sits after the try/catch.
        /// </summary>
        private void onSaveEvent()
        {
            try
            {
                m_model.StoreAllModifiedTargetsAndModifiedWideTolerances();
                HandleTVF();
            }
            catch (Exception ex)
            {
                m_shower.PopupErrorMessageBox(ex);
            }
            m_tarTolsView.Close();
        }

        /// <summary>
        /// The second set of ink wells is null unless the job is perfecting. Target details stay
        /// disabled until a patch is selected.
        /// </summary>
        private void LoadInkWells()
        {
            var pressInkWells = m_model.GetInkWells(true);
            var secondPressInkWells = m_model.IsPerfectingJob() ? m_model.GetInkWells(false) : null;
            m_pressUtil.ParsePressAndInkWells(pressInkWells, secondPressInkWells);

            m_tarTolsView.TargetDetailsEnabled = false;
            m_tarTolsView.LoadInkWells(m_pressUtil.GetPressStartInkWellNumTop(), m_pressUtil.GetPressIColorContainerTop(),
                m_pressUtil.GetPressStartInkWellNumBottom(), m_pressUtil.GetPressIColorContainerBottom());
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Only the details refresh is guarded here, because UpdateDetailedView catches its own
        /// errors. An exception from SetG7Tolerances leaves this handler.
        /// </summary>
        private void onImportG7Tolerances()
        {
            m_model.SetG7Tolerances();
            UpdateDetailedView();
        }

        /// <summary>
        /// Does nothing when the rules forbid modifying targets. Which attributes are editable
        /// depends on the selected target's standard type.
        /// </summary>
        private void onModifySelectedTarget()
        {
            if (!m_editableTargetsRules.AllowModifyTargets())
            {
                return;
            }
            try
            {
                // Stays Cancel when the target type matches no case below, so nothing is stored or
                // refreshed.
                var result = DialogResult.Cancel;
                Target target = m_model.GetSelectedTarget();
                var targetColor = target.TargetColor;
                List<EAttributeType> editableTarget = editableTarTolDeterminer.GetEditableTargets(targetColor.StandardType);
                List<EAttributeType> editableActionTolerances = editableTarTolDeterminer.GetEditableActionTolerances(targetColor.StandardType);
                List<EAttributeType> editableControlTolerances = editableTarTolDeterminer.GetEditableControlTolerances(targetColor.StandardType);
                IList<AlraLio.ColorEnumerations.DeviceMeasurementCondition> jobSupportedMeasurementConditions = GetJobSupportedMeasurementConditions();
                switch (target.TargetType)
                {
                    case ETargetType.kInk:
                        result = m_shower.PopupTargetInkEditor((TargetInk) target, false, false, editableTarget, editableActionTolerances,
                            editableControlTolerances, jobSupportedMeasurementConditions);
                        break;
                    case ETargetType.kOverprint:
                        result = m_shower.PopupTargetOverprintEditor((TargetOverprint) target, editableTarget, editableActionTolerances,
                            editableControlTolerances, jobSupportedMeasurementConditions);
                        break;
                    case ETargetType.k3ColorOverprint:
                        result = m_shower.PopupTarget3ColorOverprintEditor((Target3ColorOverprint) target, editableTarget, editableActionTolerances,
                            editableControlTolerances, jobSupportedMeasurementConditions);
                        break;
                    case ETargetType.kGrayBalance:
                        result = m_shower.PopupTargetGrayBalanceEditor((TargetGrayBalance) target, editableTarget, editableActionTolerances,
                            editableControlTolerances, jobSupportedMeasurementConditions);
                        break;
                    case ETargetType.kPaper:
                        result = m_shower.PopupTargetPaperEditor((TargetPaper) target, false, false, editableTarget, editableActionTolerances,
                            editableControlTolerances, jobSupportedMeasurementConditions);
                        break;
                }

                // On OK the edited target is stored in the model as modified, then the details
                // panel is reloaded to show it.
                if (result == DialogResult.OK)
                {
                    UpdateTarget(target);
                    UpdateDetailedView();
                }
            }
            catch (Exception e)
            {
                m_shower.PopupErrorMessageBox(e);
            }
        }

        /// <summary>
        /// Lists the colorimetric condition first and adds the densitometric one only when it
        /// differs. Two equal conditions give a one-element list; two different ones give two
        /// elements in that order.
        /// </summary>
        private IList<AlraLio.ColorEnumerations.DeviceMeasurementCondition> GetJobSupportedMeasurementConditions()
        {
            var supportedMeasurementConditions = new List<AlraLio.ColorEnumerations.DeviceMeasurementCondition>();
            supportedMeasurementConditions.Add(_currentMeasurementConditionHolder.ColorimetricMeasurementCondition);
            if(!supportedMeasurementConditions.Contains(_currentMeasurementConditionHolder.DensitometricMeasurementCondition))
            {
                supportedMeasurementConditions.Add(_currentMeasurementConditionHolder.DensitometricMeasurementCondition);
            }
            return supportedMeasurementConditions;
        }

        /// <summary>
        /// Rebuilds the details panel from the model's selected target, valid print contrast and
        /// measurement conditions. Any failure is shown as an error message instead of being
        /// thrown.
        /// </summary>
        private void UpdateDetailedView()
        {
            try
            {
                m_tarTolDetailsController.LoadTarTolDetails(m_model.GetSelectedTarget(),
                                                            m_model.GetValidPrintContrast(),
                                                            m_model.ColorimetricMeasurementCondition,
                                                            m_model.DensitometricMeasurementCondition);
            }
            catch (Exception e)
            {
                m_shower.PopupErrorMessageBox(e);
            }
        }

        /// <summary>
        /// Also used directly as the handler for the details controller's modified-target event, so
        /// inline edits are stored the same way as editor edits.
        /// </summary>
        private void UpdateTarget(Target target)
        {
            try
            {
                m_model.StoreModifiedTarget(target);
            }
            catch (Exception e)
            {
                m_shower.PopupErrorMessageBox(e);
            }
        }

        /// <summary>
        /// Runs only when the ini setting turns TVF on after scan. The front side is handled before
        /// the back, and each modified side gets its own handler from the container.
        /// </summary>
        private void HandleTVF()
        {
            if (!m_iniFileReader.GetIsTVFOnAfterScan())
                return;

            bool isFrontTarTolModified = m_model.HasFrontSideTarTolsBeenModified;
            bool isBackTarTolModified = m_model.HasBackSideTarTolsBeenModified;
            bool isFrontSelected = m_model.SheetFront;

            if (isFrontTarTolModified)
            {
                TVFFileHandler tvfFile = m_tvfHandlerContainer.GetTVFFileHandler();
                if (isFrontSelected)
                {
                    tvfFile.Handle(ETVFStartActivity.kTargets, true);
                }
                else
                {
                    // The front side is not currently loaded. It is loaded as not user-initiated,
                    // handled, and then the back side is reloaded as user-initiated so the dialog
                    // ends on the side it started on.
                    m_jobContainerLoader.LoadSideOfPerfectingPress(bIsFront: true, bInitiatedByUser: false);
                    tvfFile.Handle(ETVFStartActivity.kTargets, true);
                    m_jobContainerLoader.LoadSideOfPerfectingPress(bIsFront: false, bInitiatedByUser: true);
                }
            }
            
            if (isBackTarTolModified)
            {
                TVFFileHandler tvfFile = m_tvfHandlerContainer.GetTVFFileHandler();
                if (!isFrontSelected)
                {
                    tvfFile.Handle(ETVFStartActivity.kTargets, false);
                }
                else
                {
                    // This mirrors the front branch. When only the back is modified while the
                    // front is shown, the back is loaded, handled with false, and the front is
                    // reloaded.
                    m_jobContainerLoader.LoadSideOfPerfectingPress(bIsFront: false, bInitiatedByUser: false);
                    tvfFile.Handle(ETVFStartActivity.kTargets, false);
                    m_jobContainerLoader.LoadSideOfPerfectingPress(bIsFront: true, bInitiatedByUser: true);
                }
            }
        }

        /// <summary>
        /// Selects the first top ink well, if there is one. An empty container array selects
        /// nothing. A null container still selects the well but passes empty ink and group names.
        /// </summary>
        public void LoadFirstInkWell()
        {
            IColorContainer[] containers = m_pressUtil.GetPressIColorContainerTop();
            if (containers.Length != 0)
            {
                IColorContainer container = containers[0];

                var inkName = "";
                var inkGroupName = "";
                if (container != null)
                {
                    inkName = container.GetColorName();
                    inkGroupName = container.GetColorGroupName();
                }

                onInkWellSelectedEvent(m_pressUtil.GetPressStartInkWellNumTop(), inkName, inkGroupName, true);
            }
        }
        
        /// <summary>
        /// Converts a printing unit number into a 1-based position counted from the start ink well.
        /// For example, with a start location of 3, unit 5 gives 5 - 3 + 1 = 3.
        /// </summary>
        private int GetInkWellNumberBasedOnStartLocation(int iPrintingUnitNumber, bool bTop)
        {
            return iPrintingUnitNumber - m_model.GetStartInkWellLocation(bTop) + 1;
        }

        /// <summary>
        /// Details are disabled while the color bar reloads. They are turned back on only through
        /// patch selection, which happens automatically when the segment has patches.
        /// </summary>
        private void onInkWellSelectedEvent(int iInkWellNumber, string strColorName, string strColorGroupName, bool bTop)
        {
            try
            {
                m_model.SetTargetSelectionSegment(GetInkWellNumberBasedOnStartLocation(iInkWellNumber, bTop), bTop);
                        
                m_tarTolsView.UnSelectAllInkWells();
                m_tarTolsView.SelectInkWell(iInkWellNumber, bTop);

                m_tarTolsView.TargetDetailsEnabled = false;
                ColorBar.ColorBarSegment colorBarSegment = m_model.GetColorBarSegment();
                // Passes only the first color data entry of the paper color. An empty list makes
                // First throw, which the catch below reports.
                m_tarTolsView.LoadColorBar(colorBarSegment, m_model.GetInkWells(bTop),
                    m_model.GetPaperColor(bTop).ColorDataList.First(),
                    m_model.GetEIllumOBS(), m_model.GetEDensityStatus(), m_model.GetCalSpaceType());
                // Auto-selects patch 0 in both the model and the view, so the details panel shows
                // a target right after an ink well is picked.
                if (colorBarSegment.Count > 0)
                {
                    onPatchSelectedEvent(0);
                    m_tarTolsView.SelectPatchInColorBar(0);
                }

                if (m_pressUtil.InkWellInterfaceTop.GetInk(iInkWellNumber) != null)
                    SetColorNameAndGroupName(TargetColorNamer.RemoveSheetSideInkWellStringFromColorName(strColorName), strColorGroupName);
                else
                    SetColorNameAndGroupName("", "");
            }
            catch (Exception e)
            {
                m_shower.PopupErrorMessageBox(e);
            }
        }

        /// <summary>
        /// The title joins name and group only when both are non-empty. For example, "Cyan" and
        /// "Process" give "Cyan - Process", while a missing group gives an empty title.
        /// </summary>
        private void SetColorNameAndGroupName(string strColorName, string strColorGroupName)
        {
            string inkNameForAddInkTabTitle = "";
            if ("".Equals(strColorName) == false && "".Equals(strColorGroupName) == false)
                inkNameForAddInkTabTitle = strColorName + " - " + strColorGroupName;

            m_tarTolsView.SetColorNameAndColorGroupName(inkNameForAddInkTabTitle);
        }

        /// <summary>
        /// The model's selected index must be set before the refresh, because UpdateDetailedView
        /// reads the selected target from the model.
        /// </summary>
        private void onPatchSelectedEvent(int iPatchIndex)
        {
            try
            {
                m_model.SetSelectedIndex(iPatchIndex);

                m_tarTolsView.TargetDetailsEnabled = true;
                UpdateDetailedView();
            }
            catch (Exception e)
            {
                m_shower.PopupErrorMessageBox(e);
            }
            
        }

        private void CloseDialog()
        {
            m_tarTolsView.Close();
        }
        
        # endregion

        /// <summary>
        /// Fired by either the front or the back wide tolerance view. The model is only told that a
        /// factor changed; the values are saved later, on save.
        /// </summary>
        private void OnWideToleranceUpdated()
        {
            try
            {
                m_model.WideToleranceFactorModified();
            }
            catch (Exception e)
            {
                m_shower.PopupErrorMessageBox(e);
            }
        }
    }
}
