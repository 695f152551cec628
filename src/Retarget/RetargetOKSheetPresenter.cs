/*
 * Drives the Make OK sheet dialog between an IRetargetView and an IRetargetModel. The constructor
 * fills the view, subscribes to its events, and then makes sure at least one well is selected.
 * Well clicks and the select-all button update the model's flags and the enabled state of both
 * buttons, and OK saves through the model. Showing is deferred: the view raises its show request,
 * and OnShowViewRequested decides whether to accept automatically, ask a yes/no question, or open
 * the modal dialog.
 */
using ATSIICore;
using System.Windows.Forms;
using GenericGUI;
using AlraLio.Utility;

namespace ATSII.Retarget
{
    public class RetargetOKSheetPresenter
    {
        private IRetargetView m_view;
        private IRetargetModel m_model;
        private Shower m_shower;

        public RetargetOKSheetPresenter(IRetargetView view, IRetargetModel model, Shower shower) 
        {
            m_view = view;
            m_model = model;
            m_shower = shower;

            InitializeView();
            AttachListeners();
            // Runs after InitializeView so the wells are already loaded when SelectAllInkWells
            // updates them. If no well holds ink, nothing gets selected and OK stays disabled.
            CheckThatInkWellsAreSelected();
        }

        private void InitializeView() 
        {
            ResourceBundlePressTool resourceBundlePressTool = ResourceBundlePressTool.GetResourceBundlePressTool();
            string instructionsText = string.Format(resourceBundlePressTool.GetString("Select the ink wells that you would like to include in setting the OK sheet.  Ink wells that are not selected will continue to be run to target.  Clicking OK will cause all selected ink wells to run to OK sheet {0}."), m_model.GetCurrentSheetNumber());
            m_view.SetInstructionsText(instructionsText);
            m_view.InitializeVisibleInkWells(m_model.GetAvailableInkWells(), m_model.GetSelectedInkWells(), m_model.GetStartInkWellUnit());
            SetButtonsEnabledFromSelectedInkWells();
        }

        private void CheckThatInkWellsAreSelected() {
            if (m_model.AreAnyInkWellsSelected() == false) {
                SelectAllInkWells();
            }
        }

        private void AttachListeners() 
        {
            m_view.AddInkWellSelectedListener(SelectInkWell);
            m_view.AddAllInkWellSelectedListener(SelectAllInkWells);
            m_view.AddSaveViewListener(SaveViewChanges);
            m_view.AddShowViewRequestedListener(OnShowViewRequested);
        }

        private void OnShowViewRequested()
        {
            // In test mode the dialog is never shown. All inked wells are selected and saved, and
            // the result is set to OK for the caller to read.
            if (ATSIIAppsHelper.IsTestMode())
            {
                SelectAllInkWells();
                m_model.SaveModelChanges();
                m_view.DialogResult = DialogResult.OK;
                m_view.Close();
            }
            else
            {
                // With this post-scan option on, only a confirmation box appears. Yes selects and
                // saves every inked well, No gives Cancel, and the dialog itself never opens.
                if (m_model.GetIsTVFOnAfterScan())
                {
                    bool result = m_shower.PopupYesNoMessageBox(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Are You sure you would like to set this sheet as the OK Sheet?"),
                        ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Confirm MakeOK"));
                    if (result)
                    {
                        SelectAllInkWells();
                        m_model.SaveModelChanges();
                        m_view.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        m_view.DialogResult = DialogResult.Cancel;
                    }
                    m_view.Close();
                }
                else
                {
                    m_view.ShowView();
                }
            }
        }

        private void SelectInkWell(int iInkWellNumber, bool bSelected)
        {
            m_model.SetSelectedInkWell(iInkWellNumber, bSelected);
            SetButtonsEnabledFromSelectedInkWells();
        }

        private void SetButtonsEnabledFromSelectedInkWells()
        {
            SetSelectAllInkWellsButtonEnabledFromSelectedInkWells();
            SetOKButtonEnabledFromSelectedInkWells();
        }

        /// <summary>
        /// Select-all is enabled only while some well with ink is unselected, and wells without ink
        /// are ignored. For inks [A, empty] and flags [true, false] it is disabled.
        /// </summary>
        private void SetSelectAllInkWellsButtonEnabledFromSelectedInkWells()
        {
            bool areAllInkWellsSelected = m_model.AreAllInkWellsSelected();
            bool selectAllInkWellsButtonEnabled = !areAllInkWellsSelected;
            m_view.SetSelectAllInkWellsButtonEnabled(selectAllInkWellsButtonEnabled);
        }

        private void SetOKButtonEnabledFromSelectedInkWells()
        {
            // OK needs at least one selected well.
            bool isOkButtonEnabled = m_model.AreAnyInkWellsSelected();
            m_view.SetOKButtonEnabled(isOkButtonEnabled);
        }

        private void SelectAllInkWells() 
        {
            m_model.SelectAllInkWells(); 
            bool[] selectedStatuses = m_model.GetSelectedInkWells();
            for (int i = 0; i < selectedStatuses.Length; i++) 
            {
                // Index i maps to view well i plus the start unit, the same offset
                // InitializeVisibleInkWells uses.
                m_view.SelectInkWell(i + m_model.GetStartInkWellUnit(), selectedStatuses[i]);
            }
            SetButtonsEnabledFromSelectedInkWells();
        }

        private void SaveViewChanges()
        {
            m_model.SaveModelChanges();
        }
    }
}
