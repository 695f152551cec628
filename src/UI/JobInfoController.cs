/*
 * Runs the job-choosing dialog. A FrmJobInfo form raises button and list events, and the
 * controller answers each one by switching a private EJobCreationStatus, refilling the form's
 * project and job lists from JobChooserBusinessLogic, and redrawing the widgets through
 * RefreshWidgets. Most flows have two steps: first a project or template list, then a job list.
 * They end by calling one of the business logic's load methods, setting m_bJobLoaded and closing
 * the form. The mode and project handlers catch exceptions, show them through the Shower and reset
 * to the empty state, while JobSelected only shows them. The nested NUnit fixture builds the
 * controller over recording subclasses and NMock dynamic mocks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using ATSII.View.JobSetup;
using ColorEnumerations = AlraLio.ColorEnumerations;
using ATSIICore;
using ATSIICore.Jobs;
using GenericGUI;
using NUnit.Framework;
using NMock;
using ATSIICore.Util;

namespace ATSII.UI
{
    /// <summary>
    /// One instance serves one FrmJobInfo. The constructor subscribes to its eight events and
    /// Dispose unsubscribes them. The controller's own state is m_eJobStatus and m_bJobLoaded, and
    /// the other fields are collaborators. Project and job names are not cached here: they are read
    /// from the business logic, which the flow entry points reload through
    /// ReInitProjectsAndJobNames before refilling the lists.
    /// </summary>
    public class JobInfoController : IDisposable
    {
        /// <summary>
        /// This is a resource key, not display text. GetJobNameFromKeyboard passes it to the
        /// resource bundle's GetString before opening the keyboard. Only the New and Run Again
        /// prompts use it, and the rename prompts pass the "Rename Job" key instead.
        /// </summary>
        private const string DefaultKeyboardTitleKey = "Enter Job Name";

        /// <summary>
        /// The form is both the source of every event and the only view this controller writes to.
        /// Every widget change goes through its overridable methods, which is what lets the test
        /// fixture replace them with recording versions.
        /// </summary>
        private readonly FrmJobInfo _frmJobInfo;
        /// <summary>
        /// Supplies the Projects, CurrentProjects, per-project and external job lists, and receives
        /// every load call. The flow entry points call ReloadProjectsAndJobNames before reading the
        /// project lists.
        /// </summary>
        private readonly JobChooserBusinessLogic m_jobChooserBusinessLogic;
        /// <summary>
        /// Holds the current step of the dialog. ProjectSelected and JobSelected dispatch on it, so
        /// the same list click means different things in different steps, and a click in a state
        /// their switches do not list is ignored. RefreshWidgets derives every widget flag from
        /// this value alone.
        /// </summary>
        private JobInfoController.EJobCreationStatus m_eJobStatus;
        /// <summary>
        /// Shows every popup: error boxes, plain messages and the virtual keyboard. Throughout this
        /// class, a null returned from PopupVirtualKeyboard is treated as the operator cancelling.
        /// </summary>
        private readonly GenericGUI.Shower m_shower;
        /// <summary>
        /// Set only after a load call has returned without throwing. WasJobLoaded reports it after
        /// the dialog closes. The Reorder path in OnSolraRaSelected also reads it to learn
        /// whether the nested JobSelected call loaded anything.
        /// </summary>
        private bool m_bJobLoaded;

        /// <summary>
        /// Opens the project chooser in the New and Run Again flows. The template set before
        /// launching differs between them: New sets the clicked template, and Run Again sets null.
        /// </summary>
        private readonly ProjectChooserLauncher m_projectChooserLauncher;
        /// <summary>
        /// Shared with the launcher. After a launch that returns true, SelectedProjectName holds
        /// the chosen project, which the callers trim before use.
        /// </summary>
        private readonly IProjectChooserModel m_projectChooserModel;
        /// <summary>
        /// Acts as the last check in both keyboard loops. A name it reports as failing reopens the
        /// keyboard with the rejected text as the starting value.
        /// </summary>
        private readonly IProjectAndJobNameValidator m_projectAndJobNameValidator;
        /// <summary>
        /// Decides on rename, delete, overwrite and duplicate choices. Its Reset is called with two
        /// flags at each mode change and each reset. The first flag is true only in the Continue
        /// flow, and (true, true) is used only after a plain Continue project pick.
        /// </summary>
        private readonly IRenameDeleteHandler m_renameDeleteHandler;

        /// <summary>
        /// The constructor asks with its Belrero flag only to set up the buttons. The external
        /// import steps always ask with false, so the type is looked up again when a template is
        /// picked and again when a job is loaded.
        /// </summary>
        private readonly IExternalJobOptions _externalJobOptions;

        /// <summary>
        /// Only unsubscribes the form events; the form is neither closed nor disposed here. After
        /// this call, clicks on the form no longer reach the controller.
        /// </summary>
        public void Dispose()
        {
            DetachListeners();
        }

        /// <summary>
        /// Fields are assigned first because ResetState already calls the rename/delete handler and
        /// the business logic. Listeners are attached last, so the controller starts reacting to
        /// form events only after its state and widgets are set. bIsBelreroApp is used only for the
        /// button setup and is not stored.
        /// </summary>
        public JobInfoController(ATSII.View.JobSetup.FrmJobInfo frmJobInfo,
                                 JobChooserBusinessLogic jobChooserBusinessLogic,
                                 bool bIsBelreroApp,
                                 GenericGUI.Shower shower,
                                 ProjectChooserLauncher projectChooserLauncher,
                                 IProjectChooserModel projectChooserModel, 
                                 IProjectAndJobNameValidator projectAndJobNameValidator,
                                 IRenameDeleteHandler renameDeleteHandler,
                                 IExternalJobOptions externalJobOptions,
                                 IRunToNumbersOptions runToNumbersOptions)
        {
            _frmJobInfo = frmJobInfo;
            m_jobChooserBusinessLogic = jobChooserBusinessLogic;
            this.m_shower = shower;
            this.m_projectChooserLauncher = projectChooserLauncher;
            this.m_projectChooserModel = projectChooserModel;
            this.m_projectAndJobNameValidator = projectAndJobNameValidator;
            this.m_renameDeleteHandler = renameDeleteHandler;
            _externalJobOptions = externalJobOptions;
            // Puts the form in EmptyJob: both lists are cleared and disabled and no mode is
            // selected. The fixture's SetUp expects the handler's Reset(false, false) from this
            // call, and the form's ClearJobs and ClearProjects counts each reach one here.
            ResetState();
            InitExternalJobButtons(externalJobOptions, bIsBelreroApp);
            AttachListeners();
            // The Run Again button is shown unless the run-to-numbers options hide it. For
            // example, IsRunAgainJobButtonHidden returning true passes false here. No other mode
            // button is touched by this call.
            _frmJobInfo.SetVisibleRunAgainJob(!runToNumbersOptions.IsRunAgainJobButtonHidden());
        }

        /// <summary>
        /// Loads a job without going through the dialog, using the test-mode project and job names.
        /// Nothing happens unless both names pass the IsNullOrEmpty check. The overwrite call
        /// allows overwriting an open job, and its result is not consulted. LoadJob then receives
        /// the project name as both its first and second arguments, which in the New flow carry the
        /// template and the target project.
        /// </summary>
        public void AutomateJob()
        {
            string strTemplate = ATSIIAppsHelper.GetTestModeJobTemplate();
            string strProject = ATSIIAppsHelper.GetTestModeJobProject();
            string strJobs = ATSIIAppsHelper.GetTestModeJobName();
            if (!strProject.IsNullOrEmpty() && !strJobs.IsNullOrEmpty())
            {
                m_renameDeleteHandler.HandleOverwrite(strProject, strJobs, true);
                m_jobChooserBusinessLogic.LoadJob(strProject, strProject, strJobs);
                // Set only after LoadJob returns. A throwing load leaves WasJobLoaded as it was,
                // and the exception propagates to the caller because this method has no handler.
                m_bJobLoaded = true;
            }
        }

        private void InitExternalJobButtons(IExternalJobOptions externalJobOptions, bool isBelreroApp)
        {
            // The Belrero flag picks the external job type, and the type picks the caption. The
            // Belrero button follows isBelreroApp alone. The other external button is shown for any
            // type except None.
            EExternalJobType externalJobType = externalJobOptions.GetExternalJobType(isBelreroApp);
            string externalJobButtonText = GetExternalJobButtonText(externalJobType);
            _frmJobInfo.SetExternalJobButtonText(externalJobButtonText);
            _frmJobInfo.SetExternalJobButtonVisibility(isBelreroApp, externalJobType != EExternalJobType.None);
        }

        /// <summary>
        /// Pairs one to one with DetachListeners. Each subscription uses a method group, so the
        /// matching -= there removes the same delegate. A handler added here but not removed there
        /// would keep reaching the controller after Cancel.
        /// </summary>
        private void AttachListeners()
        {
            // The New, external and Belrero buttons all lead into the shared NewJobSelected
            // overload with different start states. The Belrero button first checks how many
            // Belrero jobs are waiting.
            _frmJobInfo.NewJobButtonClicked += NewJobSelected;
            _frmJobInfo.NewExternalJobButtonClicked += NewExternalJobSelected;
            _frmJobInfo.NewKMSJobButtonClicked += NewKMSJobSelected;
            _frmJobInfo.RunAgainJobButtonClicked += RunAgainJobSelected;
            _frmJobInfo.ContinueJobButtonClicked += ContinueJobSelected;
            // ProjectSelected and JobSelected receive the clicked names. Which step they advance
            // depends on m_eJobStatus at the moment of the click.
            _frmJobInfo.ProjectSelected += ProjectSelected;
            _frmJobInfo.JobSelected += JobSelected;
            // Cancel runs through CancelDialog, which removes these same handlers before closing
            // the form.
            _frmJobInfo.CancelButtonClicked += CancelDialog;
        }

        private void DetachListeners()
        {
            _frmJobInfo.NewJobButtonClicked -= NewJobSelected;
            _frmJobInfo.NewExternalJobButtonClicked -= NewExternalJobSelected;
            _frmJobInfo.NewKMSJobButtonClicked -= NewKMSJobSelected;
            _frmJobInfo.RunAgainJobButtonClicked -= RunAgainJobSelected;
            _frmJobInfo.ContinueJobButtonClicked -= ContinueJobSelected;
            _frmJobInfo.ProjectSelected -= ProjectSelected;
            _frmJobInfo.JobSelected -= JobSelected;
            _frmJobInfo.CancelButtonClicked -= CancelDialog;
        }

        /// <summary>
        /// The field is only ever assigned true by the shown code. Once any load has returned, this
        /// stays true for the life of the controller.
        /// </summary>
        public bool WasJobLoaded()
        {
            return m_bJobLoaded;
        }


        /// <summary>
        /// Maps the current step onto the form. Every listed case sets both list enables, all five
        /// mode selections and both titles, either directly or through a helper, so the result does
        /// not depend on what an earlier call left behind. Being protected virtual, it can be
        /// replaced by a subclass.
        /// </summary>
        protected virtual void RefreshWidgets()
        {
            switch (m_eJobStatus)
            {
                // This is the idle state set by ResetState, used at construction and after errors
                // or abandoned flows. With both lists disabled and no mode selected, the next step
                // has to start from a mode button.
                case EJobCreationStatus.EmptyJob:
                    _frmJobInfo.EnableProjectUI(false);
                    _frmJobInfo.EnableJobUI(false);
                    _frmJobInfo.SetSelectedNewJob(false);
                    _frmJobInfo.SetSelectedRunAgainJob(false);
                    _frmJobInfo.SetSelectedContinueJob(false);
                    _frmJobInfo.SetSelectedNewExternalJob(false);
                    _frmJobInfo.SetSelectedNewKMSJob(false);
                    _frmJobInfo.SetProjectProjectTitle();
                    _frmJobInfo.SetJobsTitle();
                    break;
                // This is the only list step of the New flow. Picking a template goes straight on
                // to the project chooser and the keyboard, so the job list stays disabled
                // throughout.
                case EJobCreationStatus.NewJob:
                    _frmJobInfo.SetSelectedNewJob(true);
                    _frmJobInfo.SetSelectedNewExternalJob(false);
                    _frmJobInfo.SetSelectedNewKMSJob(false);
                    _frmJobInfo.SetJobsTitle();
                    RefreshWidgetsForNewJob();
                    break;
                // The project list is enabled and the job list stays disabled until a project is
                // picked. ProjectSelected then fills the jobs and moves to RunAgainJob2.
                case EJobCreationStatus.RunAgainJob1:
                    _frmJobInfo.EnableProjectUI(true);
                    _frmJobInfo.EnableJobUI(false);
                    _frmJobInfo.SetSelectedNewJob(false);
                    _frmJobInfo.SetSelectedRunAgainJob(true);
                    _frmJobInfo.SetSelectedContinueJob(false);
                    _frmJobInfo.SetSelectedNewExternalJob(false);
                    _frmJobInfo.SetSelectedNewKMSJob(false);
                    _frmJobInfo.SetProjectProjectTitle();
                    _frmJobInfo.SetJobsTitle();
                    break;
                // Both lists stay enabled. Picking another project refills the jobs and keeps this
                // state, because ProjectSelected handles both Run Again steps alike.
                case EJobCreationStatus.RunAgainJob2:
                    _frmJobInfo.EnableProjectUI(true);
                    _frmJobInfo.EnableJobUI(true);
                    _frmJobInfo.SetSelectedNewJob(false);
                    _frmJobInfo.SetSelectedRunAgainJob(true);
                    _frmJobInfo.SetSelectedContinueJob(false);
                    _frmJobInfo.SetSelectedNewExternalJob(false);
                    _frmJobInfo.SetSelectedNewKMSJob(false);
                    _frmJobInfo.SetProjectProjectTitle();
                    _frmJobInfo.SetJobsTitle();
                    break;
                // Same layout as RunAgainJob1 but with the Continue mode selected. In this flow,
                // the rename/delete handler can also turn a project click into a delete or a
                // rename.
                case EJobCreationStatus.ContinueJob1:
                    _frmJobInfo.EnableProjectUI(true);
                    _frmJobInfo.EnableJobUI(false);
                    _frmJobInfo.SetSelectedNewJob(false);
                    _frmJobInfo.SetSelectedRunAgainJob(false);
                    _frmJobInfo.SetSelectedContinueJob(true);
                    _frmJobInfo.SetSelectedNewExternalJob(false);
                    _frmJobInfo.SetSelectedNewKMSJob(false);
                    _frmJobInfo.SetProjectProjectTitle();
                    _frmJobInfo.SetJobsTitle();
                    break;
                // The job list holds the chosen project's jobs. A job click then loads, deletes or
                // renames, depending on what the handler reports for that click.
                case EJobCreationStatus.ContinueJob2:
                    _frmJobInfo.EnableProjectUI(true);
                    _frmJobInfo.EnableJobUI(true);
                    _frmJobInfo.SetSelectedNewJob(false);
                    _frmJobInfo.SetSelectedRunAgainJob(false);
                    _frmJobInfo.SetSelectedContinueJob(true);
                    _frmJobInfo.SetSelectedNewExternalJob(false);
                    _frmJobInfo.SetSelectedNewKMSJob(false);
                    _frmJobInfo.SetProjectProjectTitle();
                    _frmJobInfo.SetJobsTitle();
                    break;
                // Template step of the external import. Its widgets match NewJob, except that the
                // external mode is selected instead of New.
                case EJobCreationStatus.NewExternalJob1:
                    _frmJobInfo.SetSelectedNewJob(false);
                    _frmJobInfo.SetSelectedNewExternalJob(true);
                    _frmJobInfo.SetSelectedNewKMSJob(false);
                    _frmJobInfo.SetJobsTitle();
                    RefreshWidgetsForNewJob();
                    break;
                // The Belrero flow uses the combined project and jobs title in both of its steps.
                // Every other flow uses the plain jobs title.
                case EJobCreationStatus.NewSolraRa1:
                    _frmJobInfo.SetSelectedNewJob(false);
                    _frmJobInfo.SetSelectedNewExternalJob(false);
                    _frmJobInfo.SetSelectedNewKMSJob(true);
                    _frmJobInfo.SetProjectsJobsTitle();
                    RefreshWidgetsForNewJob();
                    break;
                // The step 2 cases skip SetSelectedNewJob(false) because
                // RefreshWidgetsForExternalJobOrSolraRa clears it.
                case EJobCreationStatus.NewExternalJob2:
                    _frmJobInfo.SetSelectedNewExternalJob(true);
                    _frmJobInfo.SetSelectedNewKMSJob(false);
                    _frmJobInfo.SetJobsTitle();
                    RefreshWidgetsForExternalJobOrSolraRa();
                    break;
                case EJobCreationStatus.NewSolraRa2:
                    _frmJobInfo.SetSelectedNewExternalJob(false);
                    _frmJobInfo.SetSelectedNewKMSJob(true);
                    _frmJobInfo.SetProjectsJobsTitle();
                    RefreshWidgetsForExternalJobOrSolraRa();
                    break;
                // All ten enum values have a case above, so only a value outside the enum reaches
                // this branch, and it leaves the form as it is.
                default:
                    break;
            }
        }

        /// <summary>
        /// Template step shared by NewJob, NewExternalJob1 and NewSolraRa1: template list on, job
        /// list off, Run Again and Continue unselected, template title. The callers set the New,
        /// external and Belrero selections and the jobs title themselves before calling.
        /// </summary>
        private void RefreshWidgetsForNewJob()
        {
            _frmJobInfo.EnableProjectUI(true);
            _frmJobInfo.EnableJobUI(false);
            _frmJobInfo.SetSelectedRunAgainJob(false);
            _frmJobInfo.SetSelectedContinueJob(false);
            _frmJobInfo.SetTemplateProjectProjectTitle();
        }

        /// <summary>
        /// Job-choosing step of the external and Belrero flows: both lists enabled, the three
        /// non-import modes unselected, and the template title kept from step 1.
        /// </summary>
        private void RefreshWidgetsForExternalJobOrSolraRa()
        {
            _frmJobInfo.EnableProjectUI(true);
            _frmJobInfo.EnableJobUI(true);
            _frmJobInfo.SetSelectedNewJob(false);
            _frmJobInfo.SetSelectedRunAgainJob(false);
            _frmJobInfo.SetSelectedContinueJob(false);
            _frmJobInfo.SetTemplateProjectProjectTitle();
        }

        /// <summary>
        /// Detaches before closing, so events the form raises while closing no longer reach the
        /// controller. WasJobLoaded keeps whatever value it had.
        /// </summary>
        private void CancelDialog()
        {
            Dispose();
            _frmJobInfo.CloseDialog();
        }

        /// <summary>
        /// Returns to EmptyJob. The handler is reset with both flags false, both lists are cleared
        /// and the names reloaded, then the widgets are redrawn. It reads no current state, which
        /// lets every error handler call it from any step. Each call adds one to the form's clear
        /// counts, which the tests count on.
        /// </summary>
        private void ResetState()
        {
            m_renameDeleteHandler.Reset(false, false);
            m_eJobStatus = EJobCreationStatus.EmptyJob;
            ReInitProjectsAndJobNames();
            RefreshWidgets();
        }

        /// <summary>
        /// Belrero import runs only when exactly one Solrara is waiting. If that job names its
        /// own project template, the job loads at once. An empty template falls back to letting the
        /// operator pick a template first, in NewSolraRa1. Zero or several jobs show an error and
        /// reset.
        /// </summary>
        private void NewKMSJobSelected()
        {
            try
            {
                if(VerifyOnlyOneSolraRaAvailable())
                {
                    string strProjectTemplate = GetProjectTemplateForAvailableSolraRa();
                    // An empty template string takes the other branch. For example, with one job
                    // "J" whose template is "T", the call is OnSolraRaSelected("T", "J"), which
                    // imports J into T.
                    if(!strProjectTemplate.Equals(String.Empty))
                    {
                        OnSolraRaSelected(strProjectTemplate, GetAvailableSolraRaName());
                        // Runs only if OnSolraRaSelected returned without throwing, whether or
                        // not it loaded a job. On Cancel or an abandoned rename, ResetState has
                        // already reset the handler, so this is a second reset.
                        m_renameDeleteHandler.Reset(false, false);
                    }
                    else
                    {
                        // Falls back to the template list with Belrero selected. When a template
                        // is then picked, ProjectSelected in NewSolraRa1 reloads and counts the
                        // jobs again.
                        NewJobSelected(EJobCreationStatus.NewSolraRa1);
                    }
                }
                else
                {
                    // VerifyOnlyOneSolraRaAvailable has already shown its error box, so this
                    // branch only resets.
                    ResetState();
                }
            }
            catch (Exception ex)
            {
                // Catches errors from the template lookup, the load and the duplicate prompts,
                // including those OnSolraRaSelected rethrows after hiding the wait label. The
                // dialog ends in EmptyJob.
                ResetState();
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        private string GetProjectTemplateForAvailableSolraRa()
        {
            return m_jobChooserBusinessLogic.GetProjectTemplateForAvailableSolraRa();
        }

        /// <summary>
        /// Index 0 is valid only after VerifyOnlyOneSolraRaAvailable or a length check has shown
        /// at least one entry. With an empty array this throws IndexOutOfRangeException.
        /// </summary>
        private string GetAvailableSolraRaName()
        {
            return m_jobChooserBusinessLogic.JobNamesBelrero[0];
        }

        /// <summary>
        /// Returns true only for exactly one Solrara and shows an error for 0 or for 2 or more.
        /// The caller resets the dialog when this is false.
        /// </summary>
        private bool VerifyOnlyOneSolraRaAvailable()
        {
            int numSolraRas = m_jobChooserBusinessLogic.JobNamesBelrero.Length;
            if (numSolraRas > 1)
            {
                // Both the title and the detail are resource keys looked up when the box is shown.
                // The zero-job branch below passes an empty detail.
                m_shower.PopupErrorMessageBox(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("KMS System Error"), ResourceBundlePressTool.GetResourceBundlePressTool().GetString("System has detected more than one available KMS/KHS-AI link job. Please verify that there is no invalid data in the KMS/KHS-AI Status folder."));
                return false;
            }
            else if (numSolraRas == 0)
            {
                m_shower.PopupErrorMessageBox(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("There are no KMS jobs currently available"), "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Handler for the external import button. The external type is not checked here; it is
        /// checked when a template is picked.
        /// </summary>
        private void NewExternalJobSelected()
        {
            NewJobSelected(EJobCreationStatus.NewExternalJob1);
        }

        /// <summary>
        /// Parameterless so that it matches the form's button event; the overload below does the
        /// work.
        /// </summary>
        private void NewJobSelected()
        {
            NewJobSelected(EJobCreationStatus.NewJob);
        }

        /// <summary>
        /// Shared entry for the three flows that start from a template list: New, external import
        /// and Belrero without a template. All of them list every project from Projects. The Run
        /// Again and Continue flows list CurrentProjects instead.
        /// </summary>
        private void NewJobSelected(EJobCreationStatus jobCreationStatus)
        {
            try
            {
                // The status is set before anything that can throw. On failure the catch resets it
                // to EmptyJob, so a half-started flow never stays selected.
                m_eJobStatus = jobCreationStatus;
                ReInitProjectsAndJobNames();
                _frmJobInfo.SetProjects(m_jobChooserBusinessLogic.Projects);
                // Comes after SetProjects. When SetProjects throws, the only handler reset is the
                // one inside ResetState, which is why the error tests expect a single Reset(false,
                // false).
                m_renameDeleteHandler.Reset(false, false);
                RefreshWidgets();
            }
            catch (Exception ex)
            {
                // Worked count: construction clears the lists once, this flow clears them again,
                // and this reset clears them a third time, giving the 3 the error tests assert.
                ResetState();
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        /// <summary>
        /// Same sequence as the New flow, but the project list comes from CurrentProjects instead
        /// of Projects. The next click is then handled as a project pick, not a template pick.
        /// </summary>
        private void RunAgainJobSelected()
        {
            try
            {
                m_eJobStatus = EJobCreationStatus.RunAgainJob1;
                ReInitProjectsAndJobNames();
                _frmJobInfo.SetProjects(m_jobChooserBusinessLogic.CurrentProjects);
                m_renameDeleteHandler.Reset(false, false);
                RefreshWidgets();
            }
            catch (Exception ex)
            {
                ResetState();
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        /// <summary>
        /// Same as RunAgainJobSelected, except that the handler is reset with its first flag true,
        /// as it stays throughout the Continue flow. An error still resets with (false, false)
        /// through ResetState.
        /// </summary>
        private void ContinueJobSelected()
        {
            try
            {
                m_eJobStatus = EJobCreationStatus.ContinueJob1;
                ReInitProjectsAndJobNames();
                _frmJobInfo.SetProjects(m_jobChooserBusinessLogic.CurrentProjects);
                m_renameDeleteHandler.Reset(true, false);
                RefreshWidgets();
            }
            catch (Exception ex)
            {
                ResetState();
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        /// <summary>
        /// Handles the second step of every flow. New, Continue and Run Again use the clicked name,
        /// the external case ignores it, and the Belrero case reads the form's selection instead.
        /// Errors from any branch reset the dialog, hide the wait label and show a message. The two
        /// job-validation exceptions also get a measurement-condition detail text.
        /// </summary>
        private void ProjectSelected(string strProject)
        {
            try
            {
                switch (m_eJobStatus)
                {
                    case EJobCreationStatus.NewJob:
                        ProjectSelectedNewJobCase(strProject);
                        break;

                    // The clicked template is not used here. JobSelected later receives a project
                    // name from the form and passes that to the load.
                    case EJobCreationStatus.NewExternalJob1:
                        ProjectSelectedExternalJobCase();
                        break;

                    case EJobCreationStatus.NewSolraRa1:
                        ProjectSelectedKMSCase();
                        break;

                    // Both Continue steps accept project clicks, so picking a different project in
                    // step 2 reloads the job list for it.
                    case EJobCreationStatus.ContinueJob1:
                    case EJobCreationStatus.ContinueJob2:
                        if (m_eJobStatus == EJobCreationStatus.ContinueJob2 && HandleDeleteAndRenameForProject(strProject))
                            break;

                        if (HandleDeleteAndRenameForProject(strProject))
                            break;

                        // Reset with both flags true happens only here, after a Continue project
                        // is picked with no delete or rename request. ResetToContinueJob_1 goes
                        // back to (true, false).
                        m_renameDeleteHandler.Reset(true, true);

                        // A project with no jobs sends the dialog back to ContinueJob1 instead of
                        // showing an empty job list.
                        ContinueJobPopulateJobs(strProject);
                        break;
                    case EJobCreationStatus.RunAgainJob1:
                    case EJobCreationStatus.RunAgainJob2:
                        // Both Run Again steps refill the jobs for the clicked project and end in
                        // RunAgainJob2. This flow has no delete or rename handling.
                        _frmJobInfo.SetJobs(m_jobChooserBusinessLogic.GetJobNamesForProject(strProject));
                        m_eJobStatus = EJobCreationStatus.RunAgainJob2;
                        this.RefreshWidgets();
                        break;
                }
            }
            catch (ATSIICore.Jobs.Exceptions.ExceptionJobValidation ex)
            {
                ResetState();
                _frmJobInfo.SetLblWaitForJobToLoadVisible(false);
                // Shows the exception text with an extra detail from the resource bundle. The wait
                // label is hidden because the New flow may have shown it before LoadJob threw.
                m_shower.PopupErrorMessageBox(ex.Message, ResourceBundlePressTool.GetResourceBundlePressTool().GetString("JobLoadMeasurementConditionErrorMore"));
            }
            catch (ATSIICore.Jobs.Exceptions.ExceptionMeasurementConditionMismatch ex)
            {
                ResetState();
                _frmJobInfo.SetLblWaitForJobToLoadVisible(false);
                m_shower.PopupErrorMessageBox(ex.Message, ResourceBundlePressTool.GetResourceBundlePressTool().GetString("JobLoadMeasurementConditionErrorMore"));
            }
            catch (Exception ex)
            {
                ResetState();
                _frmJobInfo.SetLblWaitForJobToLoadVisible(false);
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        /// <summary>
        /// Returns true when a delete or rename request used up the click, even when the rename
        /// keyboard was cancelled, so the caller must not treat the click as a selection. Delete is
        /// checked first, and the rename flag is read only when no delete happened.
        /// </summary>
        private bool HandleDeleteAndRenameForProject(string strProject)
        {
            if (m_renameDeleteHandler.HandleDeleteProject(strProject))
            {
                ResetToContinueJob_1();
                return true;
            }
            else if (m_renameDeleteHandler.IsProjectRenameSelected)
            {
                // The keyboard opens with the current project name. A cancel returns null, and
                // status and lists stay as they were.
                var newProjectName = GetProjectNameFromKeyboard(strProject);
                if (newProjectName != null)
                {
                    // The handler's return value, not the typed name, is compared with the old
                    // name and used from here on.
                    newProjectName = m_renameDeleteHandler.HandleRenameProject(strProject, newProjectName);
                    // This is an ordinal, case-sensitive comparison, so renaming "Proj" to "proj"
                    // counts as a change.
                    if (newProjectName != strProject)
                    {
                        // In step 1 only the project list is refreshed. In step 2 the renamed
                        // project is also reselected and its jobs are listed under the new name.
                        _frmJobInfo.SetProjects(m_jobChooserBusinessLogic.CurrentProjects);
                        if (m_eJobStatus == EJobCreationStatus.ContinueJob2)
                        {
                            _frmJobInfo.SelectProject(newProjectName);
                            this.ContinueJobPopulateJobs(newProjectName);
                        }
                    }
                    else
                    {
                        // A rename that yields the old name, for example "project" to "project",
                        // clears the jobs, resets the handler to (true, false) and lands in
                        // ContinueJob1 from either step.
                        ResetToContinueJob_1();
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Used after a project delete, an unchanged rename, and a project with no jobs. It clears
        /// only the job list and refills the project list from CurrentProjects without calling
        /// ReloadProjectsAndJobNames, so the names come from whatever the business logic holds at
        /// that moment.
        /// </summary>
        private void ResetToContinueJob_1()
        {
            m_eJobStatus = EJobCreationStatus.ContinueJob1;
            _frmJobInfo.ClearJobs();
            _frmJobInfo.SetProjects(m_jobChooserBusinessLogic.CurrentProjects);
            m_renameDeleteHandler.Reset(true, false);
            RefreshWidgets();
        }

        /// <summary>
        /// Zero jobs is the only branch back to step 1. For example, deleting the last job of a
        /// project calls this, gets an empty array and lands in ContinueJob1.
        /// </summary>
        private void ContinueJobPopulateJobs(string strProject)
        {
            var jobs = m_jobChooserBusinessLogic.GetJobNamesForProject(strProject);
            if (jobs.Length > 0)
            {
                _frmJobInfo.SetJobs(jobs);
                m_eJobStatus = EJobCreationStatus.ContinueJob2;
                this.RefreshWidgets();
            }
            else
            {
                ResetToContinueJob_1();
            }
        }

        /// <summary>
        /// Template chosen in the Belrero flow. The selected project is read from the form before
        /// ReInitProjectsAndJobNames clears the lists; after the clear the selection would be gone.
        /// One Solrara loads at once. Several jobs are listed for step 2. None leaves the dialog
        /// unchanged.
        /// </summary>
        private void ProjectSelectedKMSCase()
        {
            string strProject = _frmJobInfo.GetSelectedProject();
            ReInitProjectsAndJobNames();
            var jobNames = m_jobChooserBusinessLogic.JobNamesBelrero;
            int numJobNames = jobNames.Length;
            // Exactly one job is imported at once into the form's selected project. For example,
            // with one entry "J" and selected template "T", the call is OnSolraRaSelected("T",
            // "J").
            if (numJobNames == 1)
            {
                OnSolraRaSelected(strProject, GetAvailableSolraRaName());
            }
            else if (numJobNames > 1)
            {
                // With several jobs, the list is shown so the operator can choose. JobSelected in
                // NewSolraRa2 then imports the clicked job.
                _frmJobInfo.SetJobs(jobNames);
                m_eJobStatus = EJobCreationStatus.NewSolraRa2;
                RefreshWidgets();
            }
        }

        private void ProjectSelectedExternalJobCase()
        {
            // The type is asked for with false, not the Belrero flag given to the constructor. Only
            // ColorCert and CIP4 have job lists. Any other type throws, and ProjectSelected
            // catches this and resets the dialog.
            switch (_externalJobOptions.GetExternalJobType(false))
            {
                case EExternalJobType.ColorCert:
                    _frmJobInfo.SetJobs(m_jobChooserBusinessLogic.JobNamesColorCert);
                    break;
                case EExternalJobType.CIP4:
                    _frmJobInfo.SetJobs(m_jobChooserBusinessLogic.JobNamesCIP4);
                    break;
                default :
                    throw new ArgumentOutOfRangeException();
            }
            
            // Reached only after one of the two lists was set, because any other type has already
            // thrown.
            m_eJobStatus = EJobCreationStatus.NewExternalJob2;
            RefreshWidgets();
        }

        /// <summary>
        /// strProject is the template. The chooser supplies the target project, the keyboard
        /// supplies the job name, and LoadJob receives all three in that order. Cancelling the
        /// chooser or the keyboard returns without a message and leaves the dialog in NewJob, so
        /// another template can be picked.
        /// </summary>
        private void ProjectSelectedNewJobCase(string strProject)
        {
            m_projectChooserLauncher.SetProjectTemplate(strProject);
            if (!m_projectChooserLauncher.LaunchProjectChooserView(m_projectChooserModel, _frmJobInfo))
                return;

            // Trimmed here because the chosen name is used both for the existence check and as
            // LoadJob's project argument.
            var projectName = m_projectChooserModel.SelectedProjectName.Trim();

            // New jobs may overwrite an existing job, including an open one, once the handler
            // agrees.
            var jobName = GetJobNameFromKeyboardForNewJob(projectName);
            if (jobName != null)
            {
                // The wait label is shown only around LoadJob. If LoadJob throws,
                // ProjectSelected's catch hides the label and resets.
                _frmJobInfo.SetLblWaitForJobToLoadVisible(true);
                m_jobChooserBusinessLogic.LoadJob(strProject, projectName, jobName);
                _frmJobInfo.SetLblWaitForJobToLoadVisible(false);
                // Set after LoadJob returns and before the dialog closes, so a caller that asks
                // WasJobLoaded once the dialog has closed sees true.
                m_bJobLoaded = true;
                _frmJobInfo.CloseDialog();
            }
        }

        /// <summary>
        /// Starts with an empty field and allows overwriting any existing job, even an open one,
        /// once HandleOverwrite agrees. The empty default never matches a trimmed entry unless the
        /// entry itself is empty.
        /// </summary>
        private string GetJobNameFromKeyboardForNewJob(string strProject)
        {
            return GetJobNameFromKeyboard(strProject, "", DefaultKeyboardTitleKey, true, true);
        }

        /// <summary>
        /// Run Again never overwrites. An existing name shows a message and reopens the keyboard
        /// with that name, as Test_RunAgainJob_OverwriteJobNotAllowed traces.
        /// </summary>
        private string GetJobNameFromKeyboardForRunAgain(string strProject)
        {
            return GetJobNameFromKeyboard(strProject, "", DefaultKeyboardTitleKey, false, false);
        }

        /// <summary>
        /// A renamed Belrero import may not overwrite either. The Solrara's own name is offered
        /// as the starting text.
        /// </summary>
        private string GetJobNameFromKeyboardForKmsRename(string strProject, string defaultJobName)
        {
            return GetJobNameFromKeyboard(strProject, defaultJobName, "Rename Job", false, false);
        }

        /// <summary>
        /// Rename may overwrite another job, but not an open one, once HandleOverwrite agrees.
        /// Keeping the job's own name in any letter case is accepted without asking: "job" renamed
        /// to "JOB" passes because both lower to "job".
        /// </summary>
        private string GetJobNameFromKeyboardForRename(string strProject, string defaultJobName)
        {
            return GetJobNameFromKeyboard(strProject, defaultJobName, "Rename Job", true, false);
        }

        /// <summary>
        /// Loops until the operator cancels or a name passes both the existence rule and the
        /// validator; each reopened keyboard starts from the last trimmed entry. Trace from the New
        /// flow: "  JobName\t\t" trims to "JobName", which exists, and the overwrite is declined,
        /// so the keyboard reopens with "JobName". "JOBNAME" is declined the same way. " MyJobName"
        /// then trims to "MyJobName", which is new and valid, and is returned.
        /// </summary>
        private string GetJobNameFromKeyboard(string strProject, string defaultJobName, string keyboardTitleKey, bool allowToOverwriteJob, bool allowToOvewriteOpenJob)
        {
            string jobName = defaultJobName;
            // Starts true so that a cancel on the first prompt skips the validator at the bottom
            // of the loop. On later rounds, error is still true from the round that caused the
            // retry, with the same effect.
            bool error = true;
            do
            {
                jobName = m_shower.PopupVirtualKeyboard(ResourceBundlePressTool.GetResourceBundlePressTool().GetString(keyboardTitleKey), jobName);
                if (jobName != null)
                {
                    jobName = jobName.Trim();

                    // Existence is checked in the given project. For New and Run Again that is the
                    // chooser's target project, not the template or source project.
                    error = m_jobChooserBusinessLogic.DoesJobNameExist(jobName, strProject);
                    if (error)
                    {
                        if (allowToOverwriteJob)
                        {
                            // A case-insensitive match with the default lets a rename keep the
                            // job's own name. With the New flow's empty default, this never fires
                            // for a non-empty name.
                            if (jobName.ToLower() == defaultJobName.ToLower())
                                error = false;
                            else
                                error = !m_renameDeleteHandler.HandleOverwrite(strProject, jobName, allowToOvewriteOpenJob);
                        }
                        else
                        {
                            // No overwrite is allowed here. The name is refused with a message and
                            // error stays true, so the loop reopens the keyboard with that name.
                            m_shower.PopupMessageBox(string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Job [{0}] already exists. Please enter a different name."), jobName));
                        }
                    }
                }

                if (!error)
                {
                    // Validation runs only on names that passed the existence rule. A failing name
                    // reopens the keyboard with no message from this method.
                    error = m_projectAndJobNameValidator.GetNameFailsValidation(jobName);
                }
            } while ((jobName != null) && (error));
            return jobName;
        }

        /// <summary>
        /// Project renames skip the existence check and rely on the validator, and on
        /// HandleRenameProject afterwards. Trace from the tests: an invalid first entry fails
        /// validation and reopens the keyboard with that text, then "   newName    " trims to
        /// "newName" and is returned.
        /// </summary>
        private string GetProjectNameFromKeyboard(string defaultProjectName)
        {
            string projectName = defaultProjectName;
            // Starts false, unlike the job loop, because error is read only after a non-null entry
            // has assigned it; a null entry ends the loop first.
            bool error = false;
            do
            {
                projectName = m_shower.PopupVirtualKeyboard(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Rename Project"), projectName);
                if (projectName != null)
                {
                    projectName = projectName.Trim();
                    error = m_projectAndJobNameValidator.GetNameFailsValidation(projectName);
                }
            } while ((projectName != null) && (error));
            return projectName;
        }

        /// <summary>
        /// Final step of the Continue, Run Again, external and listed-Belrero flows. Unlike
        /// ProjectSelected, its catches do not reset the dialog, so after an error the operator
        /// stays on the same job list and can click again. FileAlreadyImportedException is shown as
        /// a plain message and any other exception as an error box; both hide the wait label.
        /// </summary>
        private void JobSelected(string strJob, string strProject)
        {
            try
            {
                switch (m_eJobStatus)
                {
                    case EJobCreationStatus.ContinueJob2:
                        // Checks delete first, then rename, then falls through to loading. The
                        // handler decides which request this click carries.
                        if (m_renameDeleteHandler.HandleDeleteJob(strProject, strJob))
                        {
                            // Refills the list without the deleted job, or returns to ContinueJob1
                            // when it was the last job.
                            ContinueJobPopulateJobs(strProject);
                        }
                        else if (m_renameDeleteHandler.IsJobRenameSelected)
                        {
                            // A rename may overwrite another closed job and may keep the same name
                            // in any letter case. A cancel returns null, and nothing changes.
                            var newJobName = GetJobNameFromKeyboardForRename(strProject, strJob);
                            if (newJobName != null)
                            {
                                // The list is refilled only when the handler reports the rename
                                // done. A false result leaves the list and status as they were.
                                if (m_renameDeleteHandler.HandleRenameJob(strProject, strJob, newJobName))
                                    ContinueJobPopulateJobs(strProject);
                            }
                        }
                        else
                        {
                            // Shown here and hidden by FinishContinueJob once LoadExistingJob
                            // returns, or by the catch below if it throws.
                            _frmJobInfo.SetLblWaitForJobToLoadVisible(true);
                            FinishContinueJob(strJob, strProject);
                        }
                        break;

                    case EJobCreationStatus.RunAgainJob2:
                        // A null template makes the chooser run without one, unlike the New flow,
                        // which passes the clicked template.
                        m_projectChooserLauncher.SetProjectTemplate(null);
                        // The clicked project is passed as the extra argument. A false result
                        // returns with the dialog still in RunAgainJob2 and no message shown.
                        if (!m_projectChooserLauncher.LaunchProjectChooserView(m_projectChooserModel, _frmJobInfo, strProject))
                            return;

                        var projectName = m_projectChooserModel.SelectedProjectName.Trim();

                        // The new name is checked against the target project and may not overwrite
                        // anything there.
                        var jobName = GetJobNameFromKeyboardForRunAgain(projectName);
                        if (jobName != null)
                        {
                            _frmJobInfo.SetLblWaitForJobToLoadVisible(true);
                            // The arguments are, in order: source project, source job, target
                            // project and new job name. In the Belrero Reorder test these are
                            // "projectName", "jobName", "Project Name" and "MyJobName".
                            m_jobChooserBusinessLogic.LoadRunAgainJob(strProject, strJob, projectName, jobName);
                            _frmJobInfo.SetLblWaitForJobToLoadVisible(false);
                            m_bJobLoaded = true;
                            _frmJobInfo.CloseDialog();
                        }
                        break;
                    case EJobCreationStatus.NewExternalJob2:
                        _frmJobInfo.SetLblWaitForJobToLoadVisible(true);
                        // The type is read again at load time with false, matching the call made
                        // when the list was filled.
                        LoadExternalJob(strJob, strProject, _externalJobOptions.GetExternalJobType(false));
                        _frmJobInfo.SetLblWaitForJobToLoadVisible(false);
                        m_bJobLoaded = true;
                        _frmJobInfo.CloseDialog();
                        break;
                    case EJobCreationStatus.NewSolraRa2:
                        // The project name the form reports with the job click becomes the
                        // import's project argument.
                        OnSolraRaSelected(strProject, strJob);
                        break;
                    // Job clicks in any other step are ignored, including NewJob and the template
                    // steps, where the job list is disabled anyway.
                    default :
                        break;
                }
            }
            catch (FileAlreadyImportedException fx)
            {
                _frmJobInfo.SetLblWaitForJobToLoadVisible(false);
                m_shower.PopupMessageBox(fx.Message);
            }
            catch (Exception ex)
            {
                _frmJobInfo.SetLblWaitForJobToLoadVisible(false);
                m_shower.PopupErrorMessageBox(ex);
            }
        }

        /// <summary>
        /// Handles the same two types as ProjectSelectedExternalJobCase. Any other type throws
        /// ArgumentOutOfRangeException named after the value, which JobSelected shows as an error
        /// box, leaving the dialog open.
        /// </summary>
        private void LoadExternalJob(string strJob, string strProject, EExternalJobType externalJobType)
        {
            switch (externalJobType)
            {
                case EExternalJobType.ColorCert:
                    m_jobChooserBusinessLogic.LoadColorCertJob(strJob, strProject);
                    break;

                case EExternalJobType.CIP4:
                    m_jobChooserBusinessLogic.LoadCIP4Job(strJob, strProject);
                    break;
                default :
                    throw new ArgumentOutOfRangeException(externalJobType.ToString());
            }
        }

        /// <summary>
        /// Also used by the Belrero Continue choice. The dialog closes here, so callers must return
        /// without closing it again.
        /// </summary>
        private void FinishContinueJob(string strJob, string strProject)
        {
            // Takes the project first and the job second, the reverse of this method's own
            // parameter order.
            m_jobChooserBusinessLogic.LoadExistingJob(strProject, strJob);
            _frmJobInfo.SetLblWaitForJobToLoadVisible(false);
            m_bJobLoaded = true;
            _frmJobInfo.CloseDialog();
        }

        /// <summary>
        /// Imports a Solrara into strProject. If a job with the imported name already exists,
        /// the operator chooses Overwrite, Rename, Continue the existing job, Reorder (run it
        /// again), or Cancel. The wait label is shown first and hidden on every exit, including
        /// exceptions, which are rethrown for the caller's handler.
        /// </summary>
        private void OnSolraRaSelected(string strProject, string strJob)
        {
            _frmJobInfo.SetLblWaitForJobToLoadVisible(true);
            try
            {
                var jobInfo = m_jobChooserBusinessLogic.GetSolraRaInfo(strJob, strProject);

                // The clash is checked using the name and project stored in the Solrara info,
                // not the file name and template passed in.
                if (m_jobChooserBusinessLogic.DoesJobNameExist(jobInfo.GetJobName(), jobInfo.GetProjectName()))
                {
                    // The handler presents the choices and returns one. Each branch below either
                    // loads and falls through to the shared close, or returns early after closing
                    // or resetting on its own.
                    DuplicateJobOptionsChoices allDuplicateJobChoices =
                                   m_renameDeleteHandler.HandleAllDuplicateJobOptions(
                                                               jobInfo.GetProjectName(), jobInfo.GetJobName());
                    switch (allDuplicateJobChoices)
                    {
                        case DuplicateJobOptionsChoices.Overwrite:
                            // Overwrite makes the same call as the branch with no clash, passing
                            // null in place of a new name.
                            m_jobChooserBusinessLogic.LoadSolraRa(strJob, strProject, null);
                            break;

                        case DuplicateJobOptionsChoices.Rename:
                            // The rename prompt works in the info's project, starting from the
                            // info's job name. The typed name then goes to LoadSolraRa, while the
                            // job file and template arguments stay as given.
                            var newJobName =
                            GetJobNameFromKeyboardForKmsRename(
                                                            jobInfo.GetProjectName(),
                                                            jobInfo.GetJobName());
                            if (newJobName == null)
                            {
                                // A cancelled rename hides the label and resets. The early return
                                // skips the shared close, so the dialog stays open in EmptyJob.
                                HideWaitLabelAndResetState();
                                return;
                            }
                            m_jobChooserBusinessLogic.LoadSolraRa(strJob, strProject, newJobName);
                            break;

                        case DuplicateJobOptionsChoices.Continue:
                            // FinishContinueJob loads and closes. Returning skips the shared tail,
                            // which would otherwise set the flag and close the dialog a second
                            // time.
                            FinishContinueJob(jobInfo.GetJobName(), jobInfo.GetProjectName());
                            return;


                        case DuplicateJobOptionsChoices.Reorder:
                            // JobSelected dispatches on the status, so the status must be
                            // RunAgainJob2 before the call for the Run Again branch to run.
                            m_eJobStatus = EJobCreationStatus.RunAgainJob2;
                            // JobSelected catches its own exceptions, so a failed Run Again shows
                            // its message there and returns here without setting m_bJobLoaded.
                            this.JobSelected(jobInfo.GetJobName(), jobInfo.GetProjectName());
                            // A chooser cancel, a keyboard cancel and a caught load error all come
                            // back with the flag unset, so the label is hidden and the dialog
                            // reset. A successful Run Again has already closed the dialog. In the
                            // success test the label goes true here, then true and false inside
                            // JobSelected.
                            if (!m_bJobLoaded)
                                HideWaitLabelAndResetState();
                            return;

                        case DuplicateJobOptionsChoices.Cancel:
                            HideWaitLabelAndResetState();
                            return;
                        default:
                            // Any value outside the five choices throws. The catch below hides the
                            // label and rethrows the exception to the caller.
                            throw new System.ApplicationException("Unhandled DuplicateJobOptionsChoice.");
                    }
                }
                else
                {
                    // With no clash, the import keeps its own name, so null is passed as the new
                    // name.
                    m_jobChooserBusinessLogic.LoadSolraRa(strJob, strProject, null);
                }

                // Shared tail for Overwrite, Rename and the case with no clash: hide the label,
                // record the load and close.
                _frmJobInfo.SetLblWaitForJobToLoadVisible(false);
                m_bJobLoaded = true;
                _frmJobInfo.CloseDialog();
            }
            catch
            {
                // A bare throw rethrows the same exception with its stack trace intact, after the
                // label is hidden. The caller's catch then reports it.
                _frmJobInfo.SetLblWaitForJobToLoadVisible(false);
                throw;
            }
        }

        /// <summary>
        /// ResetState does not touch the wait label, so the abandoned Belrero paths hide it here
        /// before resetting.
        /// </summary>
        private void HideWaitLabelAndResetState()
        {
            _frmJobInfo.SetLblWaitForJobToLoadVisible(false);
            ResetState();
        }

        /// <summary>
        /// Clears both form lists before asking the business logic to reload, so old names are gone
        /// before the reload. Callers then fill the project list themselves, or the job list in the
        /// Belrero case.
        /// </summary>
        private void ReInitProjectsAndJobNames()
        {
            _frmJobInfo.ClearProjects();
            _frmJobInfo.ClearJobs();
            m_jobChooserBusinessLogic.ReloadProjectsAndJobNames();
        }

        /// <summary>
        /// None and Belrero get empty text. Belrero imports use their own button, and with None the
        /// button is hidden. Unknown values throw.
        /// </summary>
        private static string GetExternalJobButtonText(EExternalJobType externalJobType)
        {
            switch (externalJobType)
            {
                case EExternalJobType.None:
                case EExternalJobType.Belrero:
                    return "";
                case EExternalJobType.ColorCert:
                    return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("NewColorCertJob");
                case EExternalJobType.CIP4:
                    return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("NewJDFJob");
                default:
                    // Throws with "externalJobType" as the parameter name. Called from the
                    // constructor, this would escape the controller, because
                    // InitExternalJobButtons has no handler.
                    throw new ArgumentOutOfRangeException("externalJobType");
            }
        }

        /// <summary>
        /// Nested in the controller so the tests can read private fields such as m_eJobStatus and
        /// call private handlers directly; a nested type can access every member of its enclosing
        /// type. SetUp gives each test a fresh controller built as a Belrero app over recording
        /// subclasses of the form, business logic and Shower, with NMock dynamic mocks for the
        /// chooser, model, validator and rename/delete handler.
        /// </summary>
        [TestFixture]
        public class JobInfoControllerTest
        {
            public JobInfoController m_jobInfoController;
            public FrmJobInfoMock m_dlgJobInfoMock;
            public ShowerMock m_showerMock;
            public JobChooserBusinessLogicMock m_jobChooserbLogic;
            /// <summary>
            /// These NMock dynamic mocks take calls listed with Expect or ExpectAndReturn, together
            /// with their arguments and any result. TearDown's Verify fails the test when an
            /// expected call did not happen.
            /// </summary>
            private DynamicMock m_projectChooserLauncherMock;
            private DynamicMock m_projectChooserModelMock;
            private DynamicMock m_projectAndJobNameValidatorMock;
            private DynamicMock m_renameDeleteHandler;
            private ExternalJobOptionsMock _externalJobOptionsMock;
            private RunToNumbersOptionsMock m_runToNumbersOptionsMock;

            /// <summary>
            /// Records which project title setter the form received last. NONE is the default value
            /// and means no setter was called.
            /// </summary>
            public enum EProjectTitleType
            {
                NONE,
                PROJECT,
                PROJECT_TEMPLATE
            }

            /// <summary>
            /// Records which jobs title setter the form received last. NONE means no setter was
            /// called, and PROJECT_JOBS is the combined title that only the Belrero steps set.
            /// </summary>
            public enum EJobsTitleType
            {
                NONE,
                JOBS,
                PROJECT_JOBS
            }

            /// <summary>
            /// Each override records its last argument or counts its calls instead of drawing, so
            /// the tests read the widget state from these fields. Only the wait label and the Run
            /// Again visibility keep a full history of calls.
            /// </summary>
            public class FrmJobInfoMock : FrmJobInfo
            {
                public EProjectTitleType m_eProjectTitleType;
                public bool m_bCloseDialogCalled;
                public EJobsTitleType m_eJobsTitleType;
                public bool m_bKMSButtonVisible;
                public bool m_isJdfButtonVisible;
                public bool m_EnableProjectUI_in;
                public bool m_EnableJobUI_in;
                public bool m_SetSelectedNewJob_in;
                /// <summary>
                /// Recorded by SetSelectedNewExternalJob; the tests assert the external mode
                /// selection through this field.
                /// </summary>
                public bool m_SetSelectedNewCIP4Job_in;
                public bool m_SetSelectedNewKMSJob_in;
                public bool m_SetSelectedRunAgainJob_in;
                public bool m_SetSelectedContinueJob_in;
                /// <summary>
                /// Both counts start at zero and reach one during construction, because ResetState
                /// clears both lists once.
                /// </summary>
                public int m_ClearJobs_called = 0;
                public int m_ClearProjects_called = 0;
                public IList<string> m_SetProjects_in;
                /// <summary>
                /// When set, SetProjects throws this exception before recording anything, so the
                /// error tests see m_SetProjects_in stay null.
                /// </summary>
                public Exception m_SetProjects_exception;
                public string m_SelectProject;
                public bool m_SetJobs_called;
                public IList<string> m_SetJobs_in;
                /// <summary>
                /// Fixed value so the Belrero tests can check that the selected project is read from
                /// the form.
                /// </summary>
                public string m_GetSelectedProject = "the selected project";

                /// <summary>
                /// Each SetLblWaitForJobToLoadVisible call appends its value in order, so the tests
                /// check sequences such as true followed by false.
                /// </summary>
                public ArrayList m_SetLblWaitForJobtoLoadVisible_ins = new ArrayList();

                /// <summary>
                /// Appended to rather than overwritten, because SetUp and a test may both construct
                /// a controller on this form. assertRunAgainJobButtonVisibility reads the last
                /// entry.
                /// </summary>
                public List<bool> m_SetVisibleRunAgainJob = new List<bool>();

                public override void SetProjectProjectTitle()
                {
                    m_eProjectTitleType = EProjectTitleType.PROJECT;
                }

                public override void CloseDialog()
                {
                    this.m_bCloseDialogCalled = true;
                }

                public override void SetTemplateProjectProjectTitle()
                {
                    m_eProjectTitleType = EProjectTitleType.PROJECT_TEMPLATE;
                }

                public override void SetJobsTitle()
                {
                    this.m_eJobsTitleType = EJobsTitleType.JOBS;
                }

                public override void SetProjectsJobsTitle()
                {
                    this.m_eJobsTitleType = EJobsTitleType.PROJECT_JOBS;
                }

                public override void SetExternalJobButtonVisibility(bool isKmsButtonVisible, bool isJdfButtonVisible)
                {
                    m_bKMSButtonVisible = isKmsButtonVisible;
                    m_isJdfButtonVisible = isJdfButtonVisible;
                }

                public override void EnableProjectUI(bool bEnable)
                {
                    m_EnableProjectUI_in = bEnable;
                }

                public override void EnableJobUI(bool bEnable)
                {
                    m_EnableJobUI_in = bEnable;
                }

                public override void SetSelectedNewJob(bool bEnabled)
                {
                    m_SetSelectedNewJob_in = bEnabled;
                }

                public override void SetSelectedNewExternalJob(bool bEnabled)
                {
                    m_SetSelectedNewCIP4Job_in = bEnabled;
                }

                public override void SetSelectedNewKMSJob(bool bEnabled)
                {
                    m_SetSelectedNewKMSJob_in = bEnabled;
                }

                public override void SetSelectedRunAgainJob(bool bEnabled)
                {
                    m_SetSelectedRunAgainJob_in = bEnabled;
                }

                public override string GetSelectedProject()
                {
                    return m_GetSelectedProject;
                }

                public override void SetSelectedContinueJob(bool bEnabled)
                {
                    m_SetSelectedContinueJob_in = bEnabled;
                }

                public override void ClearJobs()
                {
                    ++m_ClearJobs_called;
                }

                public override void ClearProjects()
                {
                    ++m_ClearProjects_called;
                }

                public override void SetProjects(IList<string> projects)
                {
                    if (m_SetProjects_exception != null)
                        throw m_SetProjects_exception;
                    m_SetProjects_in = projects;
                }

                public override void SelectProject(string strProject)
                {
                    m_SelectProject = strProject;
                }

                public override void SetJobs(IList<string> jobs)
                {
                    m_SetJobs_called = true;
                    m_SetJobs_in = jobs;
                }

                public override void SetLblWaitForJobToLoadVisible(bool bVisible)
                {
                    m_SetLblWaitForJobtoLoadVisible_ins.Add(bVisible);
                }

                public override void SetVisibleRunAgainJob(bool bVisible)
                {
                    m_SetVisibleRunAgainJob.Add(bVisible);
                }
            }

            /// <summary>
            /// Fixed job info: always "jobName" in "projectName". The Belrero duplicate tests mark
            /// "jobName" as existing to reach the duplicate choices.
            /// </summary>
            public class IJobInfoMock : ATSIICore.Jobs.IJobInfo, ATSIICore.Jobs.IJobInfoDB
            {
                public AlraLio.ColorEnumerations.DeviceMeasurementCondition DensitometricMeasurementCondition { get; set; }
                public AlraLio.ColorEnumerations.DeviceMeasurementCondition ColorimetricMeasurementCondition { get; set; }
                public ATSIICore.Targets.EStandardType CurrentSideStandardType { get { return ATSIICore.Targets.EStandardType.ColorMetric; } }
                public ATSIICore.Jobs.EJobOriginType JobOriginType { get { return ATSIICore.Jobs.EJobOriginType.TemplateWasCreatedOnLocalDevice; } }
            
                /// <summary>
                /// The controller calls only GetJobName and GetProjectName on job info, so members
                /// like this one can throw without affecting the tests.
                /// </summary>
                public ColorEnumerations.ECalSpaceType GetCalibrationSpaceType()
                {
                    throw new NotImplementedException();
                }

                public string GetJobName()
                {
                    return "jobName";
                }

                public string GetProjectName()
                {
                    return "projectName";
                }

                public int GetJobID()
                {
                    return 0;
                }

                public int[] GetSheetSideIDs()
                {
                    return null;
                }

                public ATSIICore.Targets.EStandardType[] GetSheetSideStandardTypes()
                {
                    return null;
                }

                public bool IsPolarized
                {
                    get { return false; }
                    set { }
                }
                public bool IsG7SubstrateCompJob
                {
                    get { return false; }
                    set { }
                }
                public bool IsNetProfilerJob
                {
                    get { return false; }
                    set { }
                }
                public bool IsRealPantoneLiveJob
                {
                    get { return false; }
                }
            }

            /// <summary>
            /// The overrides return preset values and record their arguments, so the tests can
            /// check exactly what the controller asked for and passed to each load.
            /// </summary>
            public class JobChooserBusinessLogicMock : JobChooserBusinessLogic
            {
                public string[] m_Projects;
                public string m_GetSolraRaInfoSolraRaName;
                public string m_GetSolraRaInfoProjectName;
                public bool m_LoadSolraRa_called;
                public bool m_bJobAlreadyExist;
                public string m_LoadSolraRa_belreroFileName_in;
                public string m_LoadSolraRa_projectName_in;
                public string m_LoadSolraRa_newJobName;
                /// <summary>
                /// Defaults to empty, which sends NewKMSJobSelected down the template-list branch
                /// unless a test sets a template.
                /// </summary>
                public string m_GetProjectTemplateForAvailableSolraRa_result = "";
                public int m_GetProjectTemplateForAvailableSolraRa_called = 0;
                public bool m_bLoadCIP4Job;
                /// <summary>
                /// DoesJobNameExist looks names up here with ArrayList.Contains, which is
                /// case-sensitive and ignores the project. That is why the New flow test adds both
                /// "JobName" and "JOBNAME".
                /// </summary>
                public ArrayList m_DoesJobNameExistJobNames = new ArrayList();
                public string m_LoadJob_projectIn;
                public string m_LoadJob_newProjectIn;
                public string m_LoadJob_jobNameIn;
                public int m_LoadJob_called = 0;
                /// <summary>
                /// Empty by default, so NewKMSJobSelected reports that no jobs are available unless
                /// a test fills this.
                /// </summary>
                public string[] m_JobNamesBelrero_result = new string[0];
                public string[] m_JobNamesCIP4_result = new string[0];
                /// <summary>
                /// Null unless a test sets it. The Continue and Run Again tests compare the form's
                /// project list to this exact array.
                /// </summary>
                public string[] m_CurrentProjects_result;
                public string[] m_GetJobNamesForProject_result;
                public string m_GetJobNamesForProject_projectIn;
                public bool m_ReloadProjectsAndJobNames_result;
                public int m_ReloadProjectsAndJobNames_called;
                public string LoadExistingJob_strProjectName;
                public string LoadExistingJob_strJobName;
                public string LoadRunAgainJob_strProjectName;
                public string LoadRunAgainJob_strJobName;
                public string LoadRunAgainJob_strRunAgainInProjectName;
                public string LoadRunAgainJob_strRunAgainOnJobName;

                public override string[] Projects
                {
                    get
                    {
                        return m_Projects;
                    }
                }

                public override IJobInfo GetSolraRaInfo(string strSolraRaName, string strProjectName)
                {
                    m_GetSolraRaInfoSolraRaName = strSolraRaName;
                    m_GetSolraRaInfoProjectName = strProjectName;

                    return new IJobInfoMock();
                }

                public override Job LoadSolraRa(string strBelreroFileName, string strProjectName, string newJobName)
                {
                    m_LoadSolraRa_belreroFileName_in = strBelreroFileName;
                    m_LoadSolraRa_projectName_in = strProjectName;
                    m_LoadSolraRa_called = true;
                    m_LoadSolraRa_newJobName = newJobName;
                    // Set m_bJobAlreadyExist to make LoadSolraRa throw
                    // FileAlreadyImportedException, which JobSelected shows as a plain message.
                    if (m_bJobAlreadyExist)
                    {
                        throw new FileAlreadyImportedException("Already Exist");
                    }
                    return null;
                }

                public override string GetProjectTemplateForAvailableSolraRa()
                {
                    ++m_GetProjectTemplateForAvailableSolraRa_called;
                    return m_GetProjectTemplateForAvailableSolraRa_result;
                }

                public override Job LoadCIP4Job(string strCIP4FileName, string strProjectName)
                {
                    m_bLoadCIP4Job = true;
                    return null;
                }

                public override bool DoesJobNameExist(string strJobName, string strProject)
                {
                    return m_DoesJobNameExistJobNames.Contains(strJobName);
                }

                public override Job LoadJob(string strProject, string strNewProject, string strJobName)
                {
                    ++m_LoadJob_called;
                    m_LoadJob_projectIn = strProject;
                    m_LoadJob_newProjectIn = strNewProject;
                    m_LoadJob_jobNameIn = strJobName;
                    return null;
                }

                public override string[] JobNamesBelrero
                {
                    get
                    {
                        return m_JobNamesBelrero_result;
                    }
                }

                public override string[] JobNamesCIP4
                {
                    get
                    {
                        return m_JobNamesCIP4_result;
                    }
                }

                public override string[] CurrentProjects
                {
                    get
                    {
                        return m_CurrentProjects_result;
                    }
                }

                public override string[] GetJobNamesForProject(string strProject)
                {
                    m_GetJobNamesForProject_projectIn = strProject;
                    return m_GetJobNamesForProject_result;
                }

                /// <summary>
                /// Sets the flag true on every call. Tests set it false first, or rely on its
                /// default, to see that a reload happened, and use the call count when they need an
                /// exact number.
                /// </summary>
                public override void ReloadProjectsAndJobNames()
                {
                    ++m_ReloadProjectsAndJobNames_called;
                    m_ReloadProjectsAndJobNames_result = true;
                }

                public override ATSIICore.Jobs.Job LoadExistingJob(string strProjectName, string strJobName)
                {
                    LoadExistingJob_strProjectName = strProjectName;
                    LoadExistingJob_strJobName = strJobName;
                    return null;
                }

                public override ATSIICore.Jobs.Job LoadRunAgainJob(string strProjectName, string strJobName, string strRunAgainInProjectName, string strRunAgainOnJobName)
                {
                    LoadRunAgainJob_strProjectName = strProjectName;
                    LoadRunAgainJob_strJobName = strJobName;
                    LoadRunAgainJob_strRunAgainInProjectName = strRunAgainInProjectName;
                    LoadRunAgainJob_strRunAgainOnJobName = strRunAgainOnJobName;
                    return null;
                }
            }

            /// <summary>
            /// Records popups instead of showing them. PopupVirtualKeyboard logs the starting text
            /// it received and returns the next queued answer, and a queued null acts as a cancel.
            /// An unplanned extra prompt makes Queue.Dequeue throw InvalidOperationException, which
            /// the controller's handlers then catch and show.
            /// </summary>
            public class ShowerMock : Shower
            {
                public Exception m_ex;
                public bool m_bPopupErrorMessageBoxCalled;
                public int m_PopupErrorMessageBox_called = 0;
                public string m_PopupErrorMessageBox_text_in;
                public string m_PopupErrorMessageBox_detail_in;
                public int m_iPopupMessageBoxCalled = 0;
                public Queue m_queuePopVirtualKeyboardValue = new Queue();
                public ArrayList m_alPopupVirtualKeyboard = new ArrayList();

                public ShowerMock()
                    : base(null)
                {
                }
                public override void PopupErrorMessageBox(Exception ex)
                {
                    m_bPopupErrorMessageBoxCalled = true;
                    m_ex = ex;
                }

                public override void PopupErrorMessageBox(string strErrorText, string strErrorDetail)
                {
                    ++m_PopupErrorMessageBox_called;
                    m_PopupErrorMessageBox_text_in = strErrorText;
                    m_PopupErrorMessageBox_detail_in = strErrorDetail;
                }

                /// <summary>
                /// Only counts calls; the message text is not kept, so the tests assert how many
                /// times a name was refused.
                /// </summary>
                public override void PopupMessageBox(string message)
                {
                    ++m_iPopupMessageBoxCalled;
                }

                public override string PopupVirtualKeyboard(string strTitle, string strDefaultValue)
                {
                    m_alPopupVirtualKeyboard.Add(strDefaultValue);
                    return (string)(m_queuePopVirtualKeyboardValue.Dequeue());
                }
            }

            /// <summary>
            /// Returns a preset type and records the flag it was asked with. The directory members
            /// throw, because the controller only calls GetExternalJobType.
            /// </summary>
            public class ExternalJobOptionsMock : IExternalJobOptions
            {
                /// <summary>
                /// Defaults to Belrero, so the external button gets empty text. Tests needing CIP4
                /// set this before building the controller.
                /// </summary>
                public EExternalJobType GetExternalJobTypeResult = EExternalJobType.Belrero;
                public bool GetExternalJobTypeParamIsBelrero;

                public EExternalJobType GetExternalJobType(bool isBelrero)
                {
                    GetExternalJobTypeParamIsBelrero = isBelrero;
                    return GetExternalJobTypeResult;
                }

                public void SetExternalJobType(EExternalJobType externalJobType)
                {
                    throw new NotImplementedException();
                }

                public string GetColorCertExternalJobDirectory()
                {
                    throw new NotImplementedException();
                }

                public string GetJDFExternalJobDirectory()
                {
                    throw new NotImplementedException();
                }

                public string GetBelreroInboxDirectory()
                {
                    throw new NotImplementedException();
                }

                public void SetColorCertExternalJobDirectory(string directory)
                {
                    throw new NotImplementedException();
                }

                public void SetJDFExternalJobDirectory(string directory)
                {
                    throw new NotImplementedException();
                }

                public void SetBelreroInboxDirectory(string directory)
                {
                    throw new NotImplementedException();
                }
            }

            /// <summary>
            /// The controller reads only IsRunAgainJobButtonHidden. The other members either return
            /// a field or throw.
            /// </summary>
            public class RunToNumbersOptionsMock : IRunToNumbersOptions
            {
                public bool m_bRunToNumbersOnly = false;
                public bool m_bRunAgainJobButtonHidden = false;

                public bool IsRunToNumbersOnly() 
                { 
                    return m_bRunToNumbersOnly; 
                }

                public bool IsFaceBackMode()
                {
                    throw new NotImplementedException();
                }

                public bool IsDisplayPerfectingInTopBarEnabled()
                {
                    throw new NotImplementedException();
                }

                public bool IsPostScanProductionPromptEnabled()
                {
                    throw new NotImplementedException();
                }

                public bool IsManageKeysPasswordProtected()
                {
                    throw new NotImplementedException();
                }

                public bool IsRunAgainJobButtonHidden()
                {
                    return m_bRunAgainJobButtonHidden;
                }

                public bool IsUserSetOkSheetDisabled()
                {
                    throw new NotImplementedException();
                }

                public bool IsMakeReadyModeDisabled()
                {
                    throw new NotImplementedException();
                }

                public bool IsWideTolerancesDisplayDisabled()
                {
                    throw new NotImplementedException();
                }

                public bool IsModifyTargetsPasswordProtected()
                {
                    throw new NotImplementedException();
                }

                public bool ManageKeysApplyToExistingScansDefaultValue
                {
                    get { throw new NotImplementedException(); }
                }
            }

            /// <summary>
            /// Builds a Belrero-app controller before every test. The Reset(false, false)
            /// expectation is set before construction because the constructor's ResetState makes
            /// that call, and tests that expect more handler calls add them after this.
            /// </summary>
            [SetUp]
            public void SetUp()
            {
                m_dlgJobInfoMock = new FrmJobInfoMock();
                m_jobChooserbLogic = new JobChooserBusinessLogicMock();
                m_showerMock = new ShowerMock();
                m_projectChooserLauncherMock = new DynamicMock(typeof(ProjectChooserLauncher));
                m_projectChooserModelMock = new DynamicMock(typeof(IProjectChooserModel));
                m_projectAndJobNameValidatorMock = new DynamicMock(typeof(IProjectAndJobNameValidator));
                m_renameDeleteHandler = new DynamicMock(typeof(IRenameDeleteHandler));
                _externalJobOptionsMock = new ExternalJobOptionsMock();
                m_jobChooserbLogic.m_LoadJob_called = 0;
                m_runToNumbersOptionsMock = new RunToNumbersOptionsMock();

                m_renameDeleteHandler.Expect("Reset", false, false);
                m_jobInfoController = new JobInfoController(m_dlgJobInfoMock, m_jobChooserbLogic, true, m_showerMock,
                                                           (ProjectChooserLauncher) m_projectChooserLauncherMock.MockInstance,
                                                           (IProjectChooserModel) m_projectChooserModelMock.MockInstance, (IProjectAndJobNameValidator) m_projectAndJobNameValidatorMock.MockInstance, (IRenameDeleteHandler) m_renameDeleteHandler.MockInstance, _externalJobOptionsMock,
                                                           m_runToNumbersOptionsMock);
            }

            /// <summary>
            /// Verify on each dynamic mock fails the test if any expected call never happened,
            /// including the one set in SetUp.
            /// </summary>
            [TearDown]
            public void TearDown()
            {
                m_projectChooserLauncherMock.Verify();
                m_projectChooserModelMock.Verify();
                m_projectAndJobNameValidatorMock.Verify();
                m_renameDeleteHandler.Verify();
            }

            public JobInfoControllerTest()
            {
            }

            /// <summary>
            /// For a Belrero app, the Belrero button is shown, and the Run Again button is visible
            /// because the options do not hide it.
            /// </summary>
            [Test]
            public void test_Constructor()
            {
                Assert.AreSame(m_dlgJobInfoMock, m_jobInfoController._frmJobInfo);
                Assert.AreSame(m_jobChooserbLogic, m_jobInfoController.m_jobChooserBusinessLogic);
                Assert.AreSame(m_showerMock, m_jobInfoController.m_shower);
                Assert.AreEqual(JobInfoController.EJobCreationStatus.EmptyJob, m_jobInfoController.m_eJobStatus);
                Assert.IsTrue(m_dlgJobInfoMock.m_bKMSButtonVisible);
                assertRunAgainJobButtonVisibility(true);
            }

            /// <summary>
            /// For a non-Belrero app, the Belrero button is hidden. The other external button is
            /// still shown because the options object returns Belrero, which is not None.
            /// </summary>
            [Test]
            public void test_Constructor_NonBelreroApp()
            {
                m_renameDeleteHandler.Expect("Reset", false, false);
                m_jobInfoController = new JobInfoController(m_dlgJobInfoMock, m_jobChooserbLogic, false, m_showerMock,
                                                           (ProjectChooserLauncher) m_projectChooserLauncherMock.MockInstance,
                                                           (IProjectChooserModel) m_projectChooserModelMock.MockInstance, (IProjectAndJobNameValidator) m_projectAndJobNameValidatorMock.MockInstance, (IRenameDeleteHandler) m_renameDeleteHandler.MockInstance, _externalJobOptionsMock, m_runToNumbersOptionsMock);
                Assert.AreSame(m_dlgJobInfoMock, m_jobInfoController._frmJobInfo);
                Assert.AreSame(m_jobChooserbLogic, m_jobInfoController.m_jobChooserBusinessLogic);
                Assert.AreSame(m_showerMock, m_jobInfoController.m_shower);
                Assert.AreEqual(JobInfoController.EJobCreationStatus.EmptyJob, m_jobInfoController.m_eJobStatus);
                Assert.IsFalse(m_dlgJobInfoMock.m_bKMSButtonVisible);
                Assert.IsTrue(m_dlgJobInfoMock.m_isJdfButtonVisible);
                assertRunAgainJobButtonVisibility(true);
            }

            /// <summary>
            /// With the Run Again button hidden by the options, the last visibility call passes
            /// false.
            /// </summary>
            [Test]
            public void test_Constructor_RunToNumbersMode()
            {
                m_runToNumbersOptionsMock.m_bRunAgainJobButtonHidden = true;
                m_renameDeleteHandler.Expect("Reset", false, false);
                m_jobInfoController = new JobInfoController(m_dlgJobInfoMock, m_jobChooserbLogic, false, m_showerMock,
                                                           (ProjectChooserLauncher) m_projectChooserLauncherMock.MockInstance,
                                                           (IProjectChooserModel) m_projectChooserModelMock.MockInstance, (IProjectAndJobNameValidator) m_projectAndJobNameValidatorMock.MockInstance, (IRenameDeleteHandler) m_renameDeleteHandler.MockInstance, _externalJobOptionsMock, m_runToNumbersOptionsMock);
                Assert.AreSame(m_dlgJobInfoMock, m_jobInfoController._frmJobInfo);
                Assert.AreSame(m_jobChooserbLogic, m_jobInfoController.m_jobChooserBusinessLogic);
                Assert.AreSame(m_showerMock, m_jobInfoController.m_shower);
                Assert.AreEqual(JobInfoController.EJobCreationStatus.EmptyJob, m_jobInfoController.m_eJobStatus);
                Assert.IsFalse(m_dlgJobInfoMock.m_bKMSButtonVisible);
                Assert.IsTrue(m_dlgJobInfoMock.m_isJdfButtonVisible);
                assertRunAgainJobButtonVisibility(false);
            }

            /// <summary>
            /// The RefreshWidgets tests set the status directly and check every enable, selection
            /// and title value the form recorded.
            /// </summary>
            [Test]
            public void test_RefreshWidgetsEmptyJob()
            {
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.EmptyJob;
                m_jobInfoController.RefreshWidgets();
                Assert.IsFalse(m_dlgJobInfoMock.m_EnableProjectUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_EnableJobUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedRunAgainJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedContinueJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewCIP4Job_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewKMSJob_in);
                Assert.AreEqual(m_dlgJobInfoMock.m_eProjectTitleType, EProjectTitleType.PROJECT);
                Assert.AreEqual(m_dlgJobInfoMock.m_eJobsTitleType, EJobsTitleType.JOBS);
            }

            /// <summary>
            /// NewJob uses the template title and keeps the job list disabled, because the New flow
            /// never lists jobs.
            /// </summary>
            [Test]
            public void test_RefreshWidgetsNewJob()
            {
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.NewJob;
                m_jobInfoController.RefreshWidgets();
                Assert.IsTrue(m_dlgJobInfoMock.m_EnableProjectUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_EnableJobUI_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_SetSelectedNewJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedRunAgainJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedContinueJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewCIP4Job_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewKMSJob_in);
                Assert.AreEqual(m_dlgJobInfoMock.m_eProjectTitleType, EProjectTitleType.PROJECT_TEMPLATE);
                Assert.AreEqual(m_dlgJobInfoMock.m_eJobsTitleType, EJobsTitleType.JOBS);
            }

            [Test]
            public void test_RefreshWidgetsRunAgainJob_1()
            {
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.RunAgainJob1;
                m_jobInfoController.RefreshWidgets();
                Assert.IsTrue(m_dlgJobInfoMock.m_EnableProjectUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_EnableJobUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewJob_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_SetSelectedRunAgainJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedContinueJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewCIP4Job_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewKMSJob_in);
                Assert.AreEqual(m_dlgJobInfoMock.m_eProjectTitleType, EProjectTitleType.PROJECT);
                Assert.AreEqual(m_dlgJobInfoMock.m_eJobsTitleType, EJobsTitleType.JOBS);
            }

            [Test]
            public void test_RefreshWidgetsRunAgainJob_2()
            {
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.RunAgainJob2;
                m_jobInfoController.RefreshWidgets();
                Assert.IsTrue(m_dlgJobInfoMock.m_EnableProjectUI_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_EnableJobUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewJob_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_SetSelectedRunAgainJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedContinueJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewCIP4Job_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewKMSJob_in);
                Assert.AreEqual(m_dlgJobInfoMock.m_eProjectTitleType, EProjectTitleType.PROJECT);
                Assert.AreEqual(m_dlgJobInfoMock.m_eJobsTitleType, EJobsTitleType.JOBS);
            }

            [Test]
            public void test_RefreshWidgetsRunContinueJob_1()
            {
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.ContinueJob1;
                m_jobInfoController.RefreshWidgets();
                AssertRefreshWidgets_ContinueJob1();
            }

            private void AssertRefreshWidgets_ContinueJob1()
            {
                Assert.IsTrue(m_dlgJobInfoMock.m_EnableProjectUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_EnableJobUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedRunAgainJob_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_SetSelectedContinueJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewCIP4Job_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewKMSJob_in);
                Assert.AreEqual(m_dlgJobInfoMock.m_eProjectTitleType, EProjectTitleType.PROJECT);
                Assert.AreEqual(m_dlgJobInfoMock.m_eJobsTitleType, EJobsTitleType.JOBS);
            }

            [Test]
            public void test_RefreshWidgetsRunContinueJob_2()
            {
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.ContinueJob2;
                m_jobInfoController.RefreshWidgets();
                AssertRefreshWidgets_ContinueJob2();
            }

            private void AssertRefreshWidgets_ContinueJob2()
            {
                Assert.IsTrue(m_dlgJobInfoMock.m_EnableProjectUI_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_EnableJobUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedRunAgainJob_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_SetSelectedContinueJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewCIP4Job_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewKMSJob_in);
                Assert.AreEqual(m_dlgJobInfoMock.m_eProjectTitleType, EProjectTitleType.PROJECT);
                Assert.AreEqual(m_dlgJobInfoMock.m_eJobsTitleType, EJobsTitleType.JOBS);
            }

            /// <summary>
            /// External step 1 has the same layout as NewJob; only the selected mode differs.
            /// </summary>
            [Test]
            public void test_RefreshWidgetsNewCIP4Job_1()
            {
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.NewExternalJob1;
                m_jobInfoController.RefreshWidgets();
                Assert.IsTrue(m_dlgJobInfoMock.m_EnableProjectUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_EnableJobUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedRunAgainJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedContinueJob_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_SetSelectedNewCIP4Job_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewKMSJob_in);
                Assert.AreEqual(m_dlgJobInfoMock.m_eProjectTitleType, EProjectTitleType.PROJECT_TEMPLATE);
                Assert.AreEqual(m_dlgJobInfoMock.m_eJobsTitleType, EJobsTitleType.JOBS);
            }

            [Test]
            public void test_RefreshWidgetsNewCIP4Job_2()
            {
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.NewExternalJob2;
                m_jobInfoController.RefreshWidgets();
                Assert.IsTrue(m_dlgJobInfoMock.m_EnableProjectUI_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_EnableJobUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedRunAgainJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedContinueJob_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_SetSelectedNewCIP4Job_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewKMSJob_in);
                Assert.AreEqual(m_dlgJobInfoMock.m_eProjectTitleType, EProjectTitleType.PROJECT_TEMPLATE);
                Assert.AreEqual(m_dlgJobInfoMock.m_eJobsTitleType, EJobsTitleType.JOBS);
            }

            /// <summary>
            /// The Belrero steps are the only ones that set the combined project-and-jobs title.
            /// </summary>
            [Test]
            public void test_RefreshWidgetsNewSolraRa_1()
            {
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.NewSolraRa1;
                m_jobInfoController.RefreshWidgets();
                Assert.IsTrue(m_dlgJobInfoMock.m_EnableProjectUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_EnableJobUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedRunAgainJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedContinueJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewCIP4Job_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_SetSelectedNewKMSJob_in);
                Assert.AreEqual(m_dlgJobInfoMock.m_eProjectTitleType, EProjectTitleType.PROJECT_TEMPLATE);
                Assert.AreEqual(m_dlgJobInfoMock.m_eJobsTitleType, EJobsTitleType.PROJECT_JOBS);
            }

            [Test]
            public void test_RefreshWidgetsNewSolraRa_2()
            {
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.NewSolraRa2;
                m_jobInfoController.RefreshWidgets();
                Assert.IsTrue(m_dlgJobInfoMock.m_EnableProjectUI_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_EnableJobUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedRunAgainJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedContinueJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewCIP4Job_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_SetSelectedNewKMSJob_in);
                Assert.AreEqual(m_dlgJobInfoMock.m_eProjectTitleType, EProjectTitleType.PROJECT_TEMPLATE);
                Assert.AreEqual(m_dlgJobInfoMock.m_eJobsTitleType, EJobsTitleType.PROJECT_JOBS);
            }

            /// <summary>
            /// The clear counts go from 1 after construction to 2 after the flow's
            /// ReInitProjectsAndJobNames, and the form receives the Projects array itself.
            /// </summary>
            [Test]
            public void test_NewJobSelected()
            {
                m_renameDeleteHandler.Expect("Reset", false, false);
                Assert.AreEqual(1, m_dlgJobInfoMock.m_ClearJobs_called);
                Assert.AreEqual(1, m_dlgJobInfoMock.m_ClearProjects_called);
                m_jobChooserbLogic.m_Projects = new string[1] { "hello" };
                m_jobInfoController.NewJobSelected();
                Assert.AreEqual(JobInfoController.EJobCreationStatus.NewJob, m_jobInfoController.m_eJobStatus);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_ClearJobs_called);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_ClearProjects_called);
                Assert.IsTrue(m_jobChooserbLogic.m_ReloadProjectsAndJobNames_result);
                Assert.AreSame(m_jobChooserbLogic.m_Projects, m_dlgJobInfoMock.m_SetProjects_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_EnableProjectUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_EnableJobUI_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_SetSelectedNewJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedRunAgainJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedContinueJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewCIP4Job_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewKMSJob_in);
            }

            /// <summary>
            /// The project list must be the CurrentProjects array itself, not Projects.
            /// </summary>
            [Test]
            public void test_RunAgainJobSelected()
            {
                m_renameDeleteHandler.Expect("Reset", false, false);
                Assert.AreEqual(1, m_dlgJobInfoMock.m_ClearJobs_called);
                Assert.AreEqual(1, m_dlgJobInfoMock.m_ClearProjects_called);
                m_jobChooserbLogic.m_CurrentProjects_result = new string[1] { "hello" };
                m_jobInfoController.RunAgainJobSelected();
                Assert.AreEqual(JobInfoController.EJobCreationStatus.RunAgainJob1, m_jobInfoController.m_eJobStatus);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_ClearJobs_called);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_ClearProjects_called);
                Assert.IsTrue(m_jobChooserbLogic.m_ReloadProjectsAndJobNames_result);
                Assert.AreSame(m_jobChooserbLogic.m_CurrentProjects_result, m_dlgJobInfoMock.m_SetProjects_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_EnableProjectUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_EnableJobUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewJob_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_SetSelectedRunAgainJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedContinueJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewCIP4Job_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewKMSJob_in);
            }

            /// <summary>
            /// Continue is the flow that resets the handler with (true, false).
            /// </summary>
            [Test]
            public void test_ContinueJobSelected()
            {
                m_renameDeleteHandler.Expect("Reset", true, false);
                Assert.AreEqual(1, m_dlgJobInfoMock.m_ClearJobs_called);
                Assert.AreEqual(1, m_dlgJobInfoMock.m_ClearProjects_called);
                m_jobChooserbLogic.m_CurrentProjects_result = new string[1] { "hello" };

                m_jobInfoController.ContinueJobSelected();

                Assert.AreEqual(JobInfoController.EJobCreationStatus.ContinueJob1, m_jobInfoController.m_eJobStatus);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_ClearJobs_called);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_ClearProjects_called);

                Assert.IsTrue(m_jobChooserbLogic.m_ReloadProjectsAndJobNames_result);
                Assert.AreSame(m_jobChooserbLogic.m_CurrentProjects_result, m_dlgJobInfoMock.m_SetProjects_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_EnableProjectUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_EnableJobUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedRunAgainJob_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_SetSelectedContinueJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewCIP4Job_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewKMSJob_in);
            }

            /// <summary>
            /// SetProjects throws after the status change and the flow's clear, so ResetState runs.
            /// The counts reach 3, the status is EmptyJob, m_SetProjects_in stays null and the same
            /// exception is shown.
            /// </summary>
            [Test]
            public void test_NewJob_HandlesError()
            {
                Assert.AreEqual(1, m_dlgJobInfoMock.m_ClearJobs_called);
                Assert.AreEqual(1, m_dlgJobInfoMock.m_ClearProjects_called);
                m_dlgJobInfoMock.m_SetProjects_exception = new Exception("gotcha");
                m_renameDeleteHandler.Expect("Reset", false, false);

                m_jobInfoController.NewJobSelected();

                Assert.AreEqual(JobInfoController.EJobCreationStatus.EmptyJob, m_jobInfoController.m_eJobStatus);
                Assert.AreEqual(3, m_dlgJobInfoMock.m_ClearJobs_called);
                Assert.AreEqual(3, m_dlgJobInfoMock.m_ClearProjects_called);
                Assert.IsNull(m_dlgJobInfoMock.m_SetProjects_in);
                Assert.IsTrue(m_jobChooserbLogic.m_ReloadProjectsAndJobNames_result);
                Assert.IsFalse(m_dlgJobInfoMock.m_EnableProjectUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_EnableJobUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedRunAgainJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedContinueJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewCIP4Job_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewKMSJob_in);
                Assert.IsTrue(m_showerMock.m_bPopupErrorMessageBoxCalled);
                Assert.AreSame(m_dlgJobInfoMock.m_SetProjects_exception, m_showerMock.m_ex);
            }

            [Test]
            public void test_RunAgainJob_HandlesError()
            {
                m_dlgJobInfoMock.m_SetProjects_exception = new Exception("gotcha");
                m_renameDeleteHandler.Expect("Reset", false, false);

                m_jobInfoController.RunAgainJobSelected();

                Assert.AreEqual(JobInfoController.EJobCreationStatus.EmptyJob, m_jobInfoController.m_eJobStatus);
                Assert.AreEqual(3, m_dlgJobInfoMock.m_ClearJobs_called);
                Assert.AreEqual(3, m_dlgJobInfoMock.m_ClearProjects_called);
                Assert.IsTrue(m_jobChooserbLogic.m_ReloadProjectsAndJobNames_result);
                Assert.IsNull(m_dlgJobInfoMock.m_SetProjects_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_EnableProjectUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_EnableJobUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedRunAgainJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedContinueJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewCIP4Job_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewKMSJob_in);
                Assert.IsTrue(m_showerMock.m_bPopupErrorMessageBoxCalled);
                Assert.AreSame(m_dlgJobInfoMock.m_SetProjects_exception, m_showerMock.m_ex);
            }

            /// <summary>
            /// Even in the Continue flow, the reset after an error uses (false, false), because it
            /// goes through ResetState.
            /// </summary>
            [Test]
            public void test_ContinueJob_HandlesError()
            {
                m_dlgJobInfoMock.m_SetProjects_exception = new Exception("gotcha");
                m_renameDeleteHandler.Expect("Reset", false, false);

                m_jobInfoController.ContinueJobSelected();

                Assert.AreEqual(JobInfoController.EJobCreationStatus.EmptyJob, m_jobInfoController.m_eJobStatus);
                Assert.AreEqual(3, m_dlgJobInfoMock.m_ClearJobs_called);
                Assert.AreEqual(3, m_dlgJobInfoMock.m_ClearProjects_called);
                Assert.IsTrue(m_jobChooserbLogic.m_ReloadProjectsAndJobNames_result);
                Assert.IsNull(m_dlgJobInfoMock.m_SetProjects_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_EnableProjectUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_EnableJobUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedRunAgainJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedContinueJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewCIP4Job_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewKMSJob_in);
                Assert.IsTrue(m_showerMock.m_bPopupErrorMessageBoxCalled);
                Assert.AreSame(m_dlgJobInfoMock.m_SetProjects_exception, m_showerMock.m_ex);
            }

            /// <summary>
            /// Sets the reload flag false first, so that true afterwards shows the reload ran. Only
            /// the clear counts are checked, not the items set on the form.
            /// </summary>
            [Test]
            public void test_ReInitProjectsAndJobNames()
            {
                Assert.AreEqual(1, m_dlgJobInfoMock.m_ClearJobs_called);
                Assert.AreEqual(1, m_dlgJobInfoMock.m_ClearProjects_called);
                m_dlgJobInfoMock.SetProjects(new string[2] { "jt1", "jt2" });
                m_dlgJobInfoMock.SetJobs(new string[2] { "j1", "j2" });
                m_jobChooserbLogic.m_ReloadProjectsAndJobNames_result = false;

                m_jobInfoController.ReInitProjectsAndJobNames();

                Assert.AreEqual(2, m_dlgJobInfoMock.m_ClearJobs_called);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_ClearProjects_called);
                Assert.IsTrue(m_jobChooserbLogic.m_ReloadProjectsAndJobNames_result);
            }

            /// <summary>
            /// With one job and an empty template, the template is asked for once and the flow
            /// falls back to NewSolraRa1 with the full Projects list.
            /// </summary>
            [Test]
            public void test_NewKMSJobSelected_noProjectTemplateInKMSFile()
            {
                m_renameDeleteHandler.Expect("Reset", false, false);
                m_jobChooserbLogic.m_Projects = new string[1] { "hello" };
                m_jobChooserbLogic.m_JobNamesBelrero_result = new string[1] { "SolraRa 1" };
                m_jobChooserbLogic.m_GetProjectTemplateForAvailableSolraRa_result = "";

                m_jobInfoController.NewKMSJobSelected();
                Assert.AreEqual(1, m_jobChooserbLogic.m_GetProjectTemplateForAvailableSolraRa_called);
                Assert.AreEqual(JobInfoController.EJobCreationStatus.NewSolraRa1, m_jobInfoController.m_eJobStatus);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_ClearJobs_called);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_ClearProjects_called);
                Assert.IsTrue(m_jobChooserbLogic.m_ReloadProjectsAndJobNames_result);
                Assert.AreSame(m_jobChooserbLogic.m_Projects, m_dlgJobInfoMock.m_SetProjects_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_EnableProjectUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_EnableJobUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedRunAgainJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedContinueJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewCIP4Job_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_SetSelectedNewKMSJob_in);
            }

            /// <summary>
            /// With two jobs, the template is never asked for and one error box shows the
            /// multiple-jobs text. The dialog resets, giving two reloads in all, counting the
            /// constructor's.
            /// </summary>
            [Test]
            public void test_NewKMSJobSelected_moreThanOneKMSJobAvailable()
            {
                m_renameDeleteHandler.Expect("Reset", false, false);
                m_jobChooserbLogic.m_Projects = new string[1] { "hello" };
                m_jobChooserbLogic.m_JobNamesBelrero_result = new string[2] { "SolraRa 1", "SolraRa 2" };

                m_jobInfoController.NewKMSJobSelected();
                Assert.IsFalse(m_jobInfoController.m_bJobLoaded);
                Assert.AreEqual(0, m_jobChooserbLogic.m_GetProjectTemplateForAvailableSolraRa_called);
                Assert.AreEqual(1, m_showerMock.m_PopupErrorMessageBox_called);
                Assert.AreEqual("KMS System Error", m_showerMock.m_PopupErrorMessageBox_text_in);
                Assert.AreEqual("System has detected more than one available KMS/KHS-AI link job. Please verify that there is no invalid data in the KMS/KHS-AI Status folder.", m_showerMock.m_PopupErrorMessageBox_detail_in);
                Assert.AreEqual(JobInfoController.EJobCreationStatus.EmptyJob, m_jobInfoController.m_eJobStatus);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_ClearProjects_called);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_ClearJobs_called);
                Assert.AreEqual(2, m_jobChooserbLogic.m_ReloadProjectsAndJobNames_called);
                Assert.IsFalse(m_dlgJobInfoMock.m_EnableProjectUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_EnableJobUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedRunAgainJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedContinueJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewCIP4Job_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewKMSJob_in);
                Assert.AreEqual(m_dlgJobInfoMock.m_eProjectTitleType, EProjectTitleType.PROJECT);
                Assert.AreEqual(m_dlgJobInfoMock.m_eJobsTitleType, EJobsTitleType.JOBS);
            }

            /// <summary>
            /// With no jobs, the no-jobs text is shown with an empty detail, and the template is
            /// not queried before or after.
            /// </summary>
            [Test]
            public void test_NewKMSJobSelected_NoKMSJobsAvailable()
            {
                m_renameDeleteHandler.Expect("Reset", false, false);
                m_jobChooserbLogic.m_Projects = new string[1] { "hello" };
                m_jobChooserbLogic.m_JobNamesBelrero_result = new string[0];

                Assert.IsFalse(m_jobInfoController.m_bJobLoaded);
                Assert.AreEqual(0, m_jobChooserbLogic.m_GetProjectTemplateForAvailableSolraRa_called);
                m_jobInfoController.NewKMSJobSelected();
                Assert.IsFalse(m_jobInfoController.m_bJobLoaded);
                Assert.AreEqual(1, m_showerMock.m_PopupErrorMessageBox_called);
                Assert.AreEqual("There are no KMS jobs currently available", m_showerMock.m_PopupErrorMessageBox_text_in);
                Assert.AreEqual("", m_showerMock.m_PopupErrorMessageBox_detail_in);
                Assert.AreEqual(0, m_jobChooserbLogic.m_GetProjectTemplateForAvailableSolraRa_called);
                Assert.AreEqual(JobInfoController.EJobCreationStatus.EmptyJob, m_jobInfoController.m_eJobStatus);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_ClearProjects_called);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_ClearJobs_called);
                Assert.AreEqual(2, m_jobChooserbLogic.m_ReloadProjectsAndJobNames_called);
                Assert.IsFalse(m_dlgJobInfoMock.m_EnableProjectUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_EnableJobUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedRunAgainJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedContinueJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewCIP4Job_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewKMSJob_in);
                Assert.AreEqual(m_dlgJobInfoMock.m_eProjectTitleType, EProjectTitleType.PROJECT);
                Assert.AreEqual(m_dlgJobInfoMock.m_eJobsTitleType, EJobsTitleType.JOBS);
            }

            /// <summary>
            /// With one job, a template and no clash, LoadSolraRa gets the job name and the
            /// template, the label goes on then off, and the dialog closes.
            /// </summary>
            [Test]
            public void test_NewKMSJobSelected_projectTemplateIncludedInKMSFile()
            {
                m_renameDeleteHandler.Expect("Reset", false, false);
                m_jobChooserbLogic.m_Projects = new string[1] { "hello" };
                m_jobChooserbLogic.m_JobNamesBelrero_result = new string[1] { "SolraRa 1" };
                m_jobChooserbLogic.m_GetProjectTemplateForAvailableSolraRa_result = "Some Job Template from KMS Data";

                m_jobInfoController.NewKMSJobSelected();
                Assert.AreEqual(1, m_jobChooserbLogic.m_GetProjectTemplateForAvailableSolraRa_called);
                Assert.IsTrue(m_jobInfoController.m_bJobLoaded);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins.Count);
                Assert.AreEqual(false, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins[1]);
                Assert.IsTrue(m_jobChooserbLogic.m_LoadSolraRa_called);
                Assert.AreEqual("Some Job Template from KMS Data", m_jobChooserbLogic.m_LoadSolraRa_projectName_in);
                Assert.AreEqual("SolraRa 1", m_jobChooserbLogic.m_LoadSolraRa_belreroFileName_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_bCloseDialogCalled);
            }

            /// <summary>
            /// Marking "jobName" as existing makes the info's name clash. The handler is asked with
            /// "projectName" and "jobName" and answers Overwrite.
            /// </summary>
            [Test]
            public void test_NewKMSJobSelected_projectTemplateIncludedInKMSFile_Overwrite()
            {
                m_renameDeleteHandler.Expect("Reset", false, false);
                m_jobChooserbLogic.m_Projects = new string[1] { "hello" };
                m_jobChooserbLogic.m_JobNamesBelrero_result = new string[1] { "SolraRa 1" };
                m_jobChooserbLogic.m_GetProjectTemplateForAvailableSolraRa_result = "Some Job Template from KMS Data";
                m_jobChooserbLogic.m_DoesJobNameExistJobNames.Add("jobName");
                m_renameDeleteHandler.ExpectAndReturn("HandleAllDuplicateJobOptions",
                                          DuplicateJobOptionsChoices.Overwrite, "projectName", "jobName");

                m_jobInfoController.NewKMSJobSelected();
                Assert.AreEqual(1, m_jobChooserbLogic.m_GetProjectTemplateForAvailableSolraRa_called);
                Assert.IsTrue(m_jobInfoController.m_bJobLoaded);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins.Count);
                Assert.AreEqual(true, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins[0]);
                Assert.AreEqual(false, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins[1]);
                Assert.IsTrue(m_jobChooserbLogic.m_LoadSolraRa_called);
                Assert.AreEqual("Some Job Template from KMS Data", m_jobChooserbLogic.m_LoadSolraRa_projectName_in);
                Assert.AreEqual("SolraRa 1", m_jobChooserbLogic.m_LoadSolraRa_belreroFileName_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_bCloseDialogCalled);
                Assert.AreEqual("SolraRa 1", m_jobChooserbLogic.m_GetSolraRaInfoSolraRaName);
                Assert.AreEqual("Some Job Template from KMS Data", m_jobChooserbLogic.m_GetSolraRaInfoProjectName);
            }

            /// <summary>
            /// On Rename, the keyboard opens with "jobName", the new name passes the validator, and
            /// LoadSolraRa receives it as the new job name.
            /// </summary>
            [Test]
            public void test_NewKMSJobSelected_projectTemplateIncludedInKMSFile_ChangeName()
            {
                m_renameDeleteHandler.Expect("Reset", false, false);
                m_jobChooserbLogic.m_Projects = new string[1] { "hello" };
                m_jobChooserbLogic.m_JobNamesBelrero_result = new string[1] { "SolraRa 1" };
                m_jobChooserbLogic.m_GetProjectTemplateForAvailableSolraRa_result = "Some Job Template from KMS Data";
                m_jobChooserbLogic.m_DoesJobNameExistJobNames.Add("jobName");
                m_renameDeleteHandler.ExpectAndReturn("HandleAllDuplicateJobOptions",
                                          DuplicateJobOptionsChoices.Rename, "projectName", "jobName");
                m_showerMock.m_queuePopVirtualKeyboardValue.Enqueue("ChangedJobName");
                m_projectAndJobNameValidatorMock.ExpectAndReturn("GetNameFailsValidation", false, "ChangedJobName");

                m_jobInfoController.NewKMSJobSelected();
                Assert.AreEqual(1, m_jobChooserbLogic.m_GetProjectTemplateForAvailableSolraRa_called);
                Assert.IsTrue(m_jobInfoController.m_bJobLoaded);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins.Count);
                Assert.AreEqual(true, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins[0]);
                Assert.AreEqual(false, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins[1]);
                Assert.IsTrue(m_jobChooserbLogic.m_LoadSolraRa_called);
                Assert.AreEqual("Some Job Template from KMS Data", m_jobChooserbLogic.m_LoadSolraRa_projectName_in);
                Assert.AreEqual("SolraRa 1", m_jobChooserbLogic.m_LoadSolraRa_belreroFileName_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_bCloseDialogCalled);
                Assert.AreEqual("SolraRa 1", m_jobChooserbLogic.m_GetSolraRaInfoSolraRaName);
                Assert.AreEqual("Some Job Template from KMS Data", m_jobChooserbLogic.m_GetSolraRaInfoProjectName);
                Assert.AreEqual("ChangedJobName", m_jobChooserbLogic.m_LoadSolraRa_newJobName);
                Assert.AreEqual(1, m_showerMock.m_alPopupVirtualKeyboard.Count);
                Assert.AreEqual("jobName", m_showerMock.m_alPopupVirtualKeyboard[0]);
            }

            /// <summary>
            /// Cancelling the rename keyboard means no load and no close, with two handler resets:
            /// one from HideWaitLabelAndResetState and one after OnSolraRaSelected returns.
            /// </summary>
            [Test]
            public void test_NewKMSJobSelected_projectTemplateIncludedInKMSFile_ChangeNameCancel()
            {
                m_renameDeleteHandler.Expect("Reset", false, false);
                m_jobChooserbLogic.m_Projects = new string[1] { "hello" };
                m_jobChooserbLogic.m_JobNamesBelrero_result = new string[1] { "SolraRa 1" };
                m_jobChooserbLogic.m_GetProjectTemplateForAvailableSolraRa_result = "Some Job Template from KMS Data";
                m_jobChooserbLogic.m_DoesJobNameExistJobNames.Add("jobName");
                m_renameDeleteHandler.ExpectAndReturn("HandleAllDuplicateJobOptions",
                                          DuplicateJobOptionsChoices.Rename, "projectName", "jobName");
                m_showerMock.m_queuePopVirtualKeyboardValue.Enqueue(null);                
                m_renameDeleteHandler.Expect("Reset", false, false);

                m_jobInfoController.NewKMSJobSelected();
                Assert.AreEqual(1, m_jobChooserbLogic.m_GetProjectTemplateForAvailableSolraRa_called);
                Assert.IsFalse(m_jobInfoController.m_bJobLoaded);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins.Count);
                Assert.AreEqual(true, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins[0]);
                Assert.AreEqual(false, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins[1]);
                Assert.IsFalse(m_jobChooserbLogic.m_LoadSolraRa_called);
                Assert.IsFalse(m_dlgJobInfoMock.m_bCloseDialogCalled);
                Assert.AreEqual("SolraRa 1", m_jobChooserbLogic.m_GetSolraRaInfoSolraRaName);
                Assert.AreEqual("Some Job Template from KMS Data", m_jobChooserbLogic.m_GetSolraRaInfoProjectName);
                Assert.AreEqual(1, m_showerMock.m_alPopupVirtualKeyboard.Count);
                Assert.AreEqual("jobName", m_showerMock.m_alPopupVirtualKeyboard[0]);
            }

            /// <summary>
            /// Renaming to the existing "jobName" is refused with a message and the keyboard
            /// reopens with that name; the queued null then cancels.
            /// </summary>
            [Test]
            public void test_NewKMSJobSelected_projectTemplateIncludedInKMSFile_RenameDoesNotAllowOverwrite()
            {
                m_renameDeleteHandler.Expect("Reset", false, false);
                m_jobChooserbLogic.m_Projects = new string[1] { "hello" };
                m_jobChooserbLogic.m_JobNamesBelrero_result = new string[1] { "SolraRa 1" };
                m_jobChooserbLogic.m_GetProjectTemplateForAvailableSolraRa_result = "Some Job Template from KMS Data";
                m_jobChooserbLogic.m_DoesJobNameExistJobNames.Add("jobName");
                m_renameDeleteHandler.ExpectAndReturn("HandleAllDuplicateJobOptions", DuplicateJobOptionsChoices.Rename, "projectName", "jobName");
                m_showerMock.m_queuePopVirtualKeyboardValue.Enqueue("jobName");
                m_showerMock.m_queuePopVirtualKeyboardValue.Enqueue(null);
                m_renameDeleteHandler.Expect("Reset", false, false);

                m_jobInfoController.NewKMSJobSelected();
                Assert.AreEqual(1, m_jobChooserbLogic.m_GetProjectTemplateForAvailableSolraRa_called);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins.Count);
                Assert.AreEqual(true, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins[0]);
                Assert.AreEqual(false, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins[1]);
                Assert.IsFalse(m_jobInfoController.m_bJobLoaded);
                Assert.IsFalse(m_jobChooserbLogic.m_LoadSolraRa_called);
                Assert.IsFalse(m_dlgJobInfoMock.m_bCloseDialogCalled);
                Assert.AreEqual(2, m_showerMock.m_alPopupVirtualKeyboard.Count);
                Assert.AreEqual("jobName", m_showerMock.m_alPopupVirtualKeyboard[0]);
                Assert.AreEqual("jobName", m_showerMock.m_alPopupVirtualKeyboard[1]);
                Assert.AreEqual(1, m_showerMock.m_iPopupMessageBoxCalled);
            }

            /// <summary>
            /// Continue loads the existing job under the info's names and closes the dialog without
            /// importing.
            /// </summary>
            [Test]
            public void test_NewKMSJobSelected_projectTemplateIncludedInKMSFile_Continue()
            {
                m_renameDeleteHandler.Expect("Reset", false, false);
                m_jobChooserbLogic.m_Projects = new string[1] { "hello" };
                m_jobChooserbLogic.m_JobNamesBelrero_result = new string[1] { "SolraRa 1" };
                m_jobChooserbLogic.m_GetProjectTemplateForAvailableSolraRa_result = "Some Job Template from KMS Data";
                m_jobChooserbLogic.m_DoesJobNameExistJobNames.Add("jobName");
                m_renameDeleteHandler.ExpectAndReturn("HandleAllDuplicateJobOptions",
                                          DuplicateJobOptionsChoices.Continue, "projectName", "jobName");

                m_jobInfoController.NewKMSJobSelected();
                Assert.AreEqual("projectName", m_jobChooserbLogic.LoadExistingJob_strProjectName);
                Assert.AreEqual("jobName", m_jobChooserbLogic.LoadExistingJob_strJobName);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins.Count);
                Assert.AreEqual(true, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins[0]);
                Assert.AreEqual(false, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins[1]);
                Assert.IsFalse(m_jobChooserbLogic.m_LoadSolraRa_called);
                Assert.IsTrue(m_dlgJobInfoMock.m_bCloseDialogCalled);
            }

            /// <summary>
            /// In a Reorder with the chooser cancelled, JobSelected returns without loading, so
            /// OnSolraRaSelected hides the label and resets. The two Reset expectations in the test
            /// body come from that reset and the one after OnSolraRaSelected returns.
            /// </summary>
            [Test]
            public void test_NewKMSJobSelected_projectTemplateIncludedInKMSFile_ReOrder_CancelProjectSelect()
            {
                m_renameDeleteHandler.Expect("Reset", false, false);
                m_jobChooserbLogic.m_Projects = new string[1] { "hello" };
                m_jobChooserbLogic.m_JobNamesBelrero_result = new string[1] { "SolraRa 1" };
                m_jobChooserbLogic.m_GetProjectTemplateForAvailableSolraRa_result = "Some Job Template from KMS Data";
                m_jobChooserbLogic.m_DoesJobNameExistJobNames.Add("jobName");
                m_renameDeleteHandler.ExpectAndReturn("HandleAllDuplicateJobOptions",
                                          DuplicateJobOptionsChoices.Reorder, "projectName", "jobName");
                m_projectChooserLauncherMock.ExpectAndReturn("LaunchProjectChooserView", false, m_projectChooserModelMock.MockInstance, m_dlgJobInfoMock, "projectName");
                m_renameDeleteHandler.Expect("Reset", false, false);

                m_jobInfoController.NewKMSJobSelected();
                Assert.IsFalse(m_jobInfoController.m_bJobLoaded);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins.Count);
                Assert.AreEqual(true, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins[0]);
                Assert.AreEqual(false, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins[1]);
                Assert.IsFalse(m_jobChooserbLogic.m_LoadSolraRa_called);
                Assert.IsFalse(m_dlgJobInfoMock.m_bCloseDialogCalled);
            }
            
            /// <summary>
            /// In a completed Reorder, the chooser receives the info's project, the trimmed
            /// keyboard entry becomes the new job name, and the label goes true, true, false.
            /// </summary>
            [Test]
            public void test_NewKMSJobSelected_projectTemplateIncludedInKMSFile_ReOrder()
            {
                m_renameDeleteHandler.Expect("Reset", false, false);
                m_jobChooserbLogic.m_Projects = new string[1] { "hello" };
                m_jobChooserbLogic.m_JobNamesBelrero_result = new string[1] { "SolraRa 1" };
                m_jobChooserbLogic.m_GetProjectTemplateForAvailableSolraRa_result = "Some Job Template from KMS Data";
                m_jobChooserbLogic.m_DoesJobNameExistJobNames.Add("jobName");
                m_renameDeleteHandler.ExpectAndReturn("HandleAllDuplicateJobOptions",
                                          DuplicateJobOptionsChoices.Reorder, "projectName", "jobName");
                m_projectChooserLauncherMock.ExpectAndReturn("LaunchProjectChooserView", true, m_projectChooserModelMock.MockInstance, m_dlgJobInfoMock, "projectName");
                m_projectChooserModelMock.ExpectAndReturn("SelectedProjectName", "Project Name");
                m_showerMock.m_queuePopVirtualKeyboardValue.Enqueue(" MyJobName");
                m_projectAndJobNameValidatorMock.ExpectAndReturn("GetNameFailsValidation", false, " MyJobName".Trim());

                m_jobInfoController.NewKMSJobSelected();
                Assert.AreEqual("projectName", m_jobChooserbLogic.LoadRunAgainJob_strProjectName);
                Assert.AreEqual("jobName", m_jobChooserbLogic.LoadRunAgainJob_strJobName);
                Assert.AreEqual("Project Name", m_jobChooserbLogic.LoadRunAgainJob_strRunAgainInProjectName);
                Assert.AreEqual(" MyJobName".Trim(), m_jobChooserbLogic.LoadRunAgainJob_strRunAgainOnJobName);
                Assert.AreEqual(3, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins.Count);
                Assert.AreEqual(true, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins[0]);
                Assert.AreEqual(true, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins[1]);
                Assert.AreEqual(false, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins[2]);
                Assert.IsFalse(m_jobChooserbLogic.m_LoadSolraRa_called);
                Assert.IsTrue(m_dlgJobInfoMock.m_bCloseDialogCalled);
            }
            
            /// <summary>
            /// A project pick in NewSolraRa1 with two jobs lists them and moves to NewSolraRa2
            /// without importing.
            /// </summary>
            [Test]
            public void test_BelreroProjectSelected_multipleSolraRas()
            {
                m_jobChooserbLogic.m_JobNamesBelrero_result = new string[2] { "SolraRa 1", "SolraRa 2" };
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.NewSolraRa1;

                m_jobInfoController.ProjectSelected("Any Project Template");

                Assert.AreEqual(JobInfoController.EJobCreationStatus.NewSolraRa2,
                                m_jobInfoController.m_eJobStatus);
                Assert.AreSame(m_jobChooserbLogic.m_JobNamesBelrero_result,
                               m_dlgJobInfoMock.m_SetJobs_in);
                Assert.IsFalse(m_jobChooserbLogic.m_LoadSolraRa_called);
                Assert.IsTrue(m_dlgJobInfoMock.m_EnableProjectUI_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_EnableJobUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedRunAgainJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedContinueJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewCIP4Job_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_SetSelectedNewKMSJob_in);
            }

            /// <summary>
            /// With one job, no list is shown, and the import uses the form's selected project
            /// rather than the clicked template.
            /// </summary>
            [Test]
            public void test_BelreroProjectSelected_singleSolraRaAvailable()
            {
                m_jobChooserbLogic.m_JobNamesBelrero_result = new string[1] { "the one and only available belrero.job"};
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.NewSolraRa1;

                m_jobInfoController.ProjectSelected("Any Project Template");

                Assert.IsFalse(m_dlgJobInfoMock.m_SetJobs_called);
                Assert.IsTrue(m_jobInfoController.m_bJobLoaded);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins.Count);
                Assert.AreEqual(false, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins[1]);
                Assert.IsTrue(m_jobChooserbLogic.m_LoadSolraRa_called);
                Assert.AreEqual(m_dlgJobInfoMock.m_GetSelectedProject, m_jobChooserbLogic.m_LoadSolraRa_projectName_in);
                Assert.AreEqual(m_jobChooserbLogic.m_JobNamesBelrero_result[0], m_jobChooserbLogic.m_LoadSolraRa_belreroFileName_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_bCloseDialogCalled);
            }

            /// <summary>
            /// A job click in NewSolraRa2 imports without touching the lists, so the clear counts
            /// stay at the constructor's one.
            /// </summary>
            [Test]
            public void test_NewSolraRa_2()
            {
                m_jobChooserbLogic.m_Projects = new string[1] { "hello" };
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.NewSolraRa2;

                m_jobInfoController.JobSelected("AnyJob", "hello");
                Assert.IsTrue(m_jobChooserbLogic.m_LoadSolraRa_called);
                Assert.AreEqual(1, m_dlgJobInfoMock.m_ClearJobs_called);
                Assert.AreEqual(1, m_dlgJobInfoMock.m_ClearProjects_called);
                Assert.IsTrue(m_jobChooserbLogic.m_ReloadProjectsAndJobNames_result);
            }

            /// <summary>
            /// The external button starts NewExternalJob1 with the full Projects list.
            /// </summary>
            [Test]
            public void test_NewCIP4Job_1()
            {
                m_renameDeleteHandler.Expect("Reset", false, false);
                m_jobChooserbLogic.m_Projects = new string[1] { "hello" };

                m_jobInfoController.NewExternalJobSelected();
                Assert.AreEqual(JobInfoController.EJobCreationStatus.NewExternalJob1, m_jobInfoController.m_eJobStatus);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_ClearJobs_called);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_ClearProjects_called);
                Assert.IsTrue(m_jobChooserbLogic.m_ReloadProjectsAndJobNames_result);
                Assert.AreSame(m_jobChooserbLogic.m_Projects, m_dlgJobInfoMock.m_SetProjects_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_EnableProjectUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_EnableJobUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedRunAgainJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedContinueJob_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_SetSelectedNewCIP4Job_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewKMSJob_in);
            }

            /// <summary>
            /// Rebuilt with a CIP4 options result. The project pick then lists the CIP4 jobs and
            /// moves to NewExternalJob2.
            /// </summary>
            [Test]
            public void test_CIP4ProjectSelected()
            {
                _externalJobOptionsMock.GetExternalJobTypeResult = EExternalJobType.CIP4;
                m_renameDeleteHandler.Expect("Reset", false, false);
                
                m_jobInfoController = new JobInfoController(m_dlgJobInfoMock, m_jobChooserbLogic, true, m_showerMock,
                                                            (ProjectChooserLauncher)m_projectChooserLauncherMock.MockInstance,
                                                            (IProjectChooserModel)m_projectChooserModelMock.MockInstance, 
                                                            (IProjectAndJobNameValidator)m_projectAndJobNameValidatorMock.MockInstance, 
                                                            (IRenameDeleteHandler) m_renameDeleteHandler.MockInstance, _externalJobOptionsMock,
                                                            m_runToNumbersOptionsMock);
                _externalJobOptionsMock.GetExternalJobTypeResult = EExternalJobType.CIP4;
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.NewExternalJob1;
                
                m_jobInfoController.ProjectSelected("Any Project Template");
                
                Assert.AreEqual(JobInfoController.EJobCreationStatus.NewExternalJob2, m_jobInfoController.m_eJobStatus);
                Assert.AreSame(m_jobChooserbLogic.m_JobNamesCIP4_result, m_dlgJobInfoMock.m_SetJobs_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_EnableProjectUI_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_EnableJobUI_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedRunAgainJob_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedContinueJob_in);
                Assert.IsTrue(m_dlgJobInfoMock.m_SetSelectedNewCIP4Job_in);
                Assert.IsFalse(m_dlgJobInfoMock.m_SetSelectedNewKMSJob_in);
            }

            /// <summary>
            /// LoadSolraRa throws FileAlreadyImportedException; OnSolraRaSelected rethrows it, and
            /// JobSelected shows it as a single plain message.
            /// </summary>
            [Test]
            public void test_NewSolraRa_2_AlreadyExist()
            {
                m_jobChooserbLogic.m_Projects = new string[1] { "hello" };
                m_jobChooserbLogic.m_JobNamesBelrero_result = new string[1] { "AnyJob" };
                m_jobChooserbLogic.m_bJobAlreadyExist = true;
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.NewSolraRa2;

                m_jobInfoController.JobSelected("AnyJob", "hello");

                Assert.IsTrue(m_jobChooserbLogic.m_LoadSolraRa_called);
                Assert.AreEqual(1, m_dlgJobInfoMock.m_ClearJobs_called);
                Assert.AreEqual(1, m_dlgJobInfoMock.m_ClearProjects_called);
                Assert.IsTrue(m_jobChooserbLogic.m_ReloadProjectsAndJobNames_result);
                Assert.AreEqual(1, m_showerMock.m_iPopupMessageBoxCalled);
            }

            /// <summary>
            /// The counters are zeroed before the controller is rebuilt, so the single clear
            /// counted comes from this construction.
            /// </summary>
            [Test]
            public void test_NewCIP4Job_2()
            {
                m_dlgJobInfoMock.m_ClearJobs_called = 0;
                m_dlgJobInfoMock.m_ClearProjects_called = 0;
                _externalJobOptionsMock.GetExternalJobTypeResult = EExternalJobType.CIP4;

                m_renameDeleteHandler.Expect("Reset", false, false);
                m_jobInfoController = new JobInfoController(m_dlgJobInfoMock, m_jobChooserbLogic, true, m_showerMock,
                                                            (ProjectChooserLauncher)m_projectChooserLauncherMock.MockInstance,
                                                            (IProjectChooserModel)m_projectChooserModelMock.MockInstance, 
                                                            (IProjectAndJobNameValidator)m_projectAndJobNameValidatorMock.MockInstance, 
                                                            (IRenameDeleteHandler) m_renameDeleteHandler.MockInstance,
                                                            _externalJobOptionsMock,
                                                            m_runToNumbersOptionsMock);
                
                m_jobChooserbLogic.m_Projects = new string[1] { "hello" };
                
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.NewExternalJob2;
                
                m_jobInfoController.JobSelected("AnyJob", "hello");
                
                Assert.IsTrue(m_jobChooserbLogic.m_bLoadCIP4Job);
                Assert.AreEqual(1, m_dlgJobInfoMock.m_ClearJobs_called);
                Assert.AreEqual(1, m_dlgJobInfoMock.m_ClearProjects_called);
                Assert.IsTrue(m_jobChooserbLogic.m_ReloadProjectsAndJobNames_result);
            }

            /// <summary>
            /// When the chooser is cancelled in the New flow, no message is shown and the dialog
            /// does not close.
            /// </summary>
            [Test]
            public void test_NewJobCreation_CancelProjectName()
            {
                m_projectChooserLauncherMock.ExpectAndReturn("LaunchProjectChooserView", false, 
                                                            m_projectChooserModelMock.MockInstance, m_dlgJobInfoMock);

                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.NewJob;

                m_jobInfoController.ProjectSelected("MyProjectName");
                Assert.AreEqual(0, m_showerMock.m_iPopupMessageBoxCalled);
                Assert.IsFalse(m_dlgJobInfoMock.m_bCloseDialogCalled);
            }
            
            /// <summary>
            /// The first two names exist and the overwrite is declined each time, so the keyboard
            /// opens three times, starting with "", "JobName" and "JOBNAME". The third entry loads
            /// with the template, the chooser's project and the trimmed name.
            /// </summary>
            [Test]
            public void test_NewJobCreation_ProjectSelected()
            {
                m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins.Clear();
                m_renameDeleteHandler.Expect("Reset", false, false);
                m_jobInfoController = new JobInfoController(m_dlgJobInfoMock, m_jobChooserbLogic, true, m_showerMock,
                                                            (ProjectChooserLauncher)m_projectChooserLauncherMock.MockInstance,
                                                            (IProjectChooserModel)m_projectChooserModelMock.MockInstance, 
                                                            (IProjectAndJobNameValidator)m_projectAndJobNameValidatorMock.MockInstance, 
                                                            (IRenameDeleteHandler) m_renameDeleteHandler.MockInstance, _externalJobOptionsMock,
                                                             m_runToNumbersOptionsMock);

                m_projectChooserLauncherMock.ExpectAndReturn("LaunchProjectChooserView", true, m_projectChooserModelMock.MockInstance, m_dlgJobInfoMock);
                m_projectChooserModelMock.ExpectAndReturn("SelectedProjectName", "Project Name");
                m_projectAndJobNameValidatorMock.ExpectAndReturn("GetNameFailsValidation", false, " MyJobName".Trim());
                m_jobChooserbLogic.m_DoesJobNameExistJobNames.Add("JobName");
                m_jobChooserbLogic.m_DoesJobNameExistJobNames.Add("JOBNAME");
                m_showerMock.m_queuePopVirtualKeyboardValue.Enqueue("  JobName\t\t");
                m_showerMock.m_queuePopVirtualKeyboardValue.Enqueue("JOBNAME");
                m_showerMock.m_queuePopVirtualKeyboardValue.Enqueue(" MyJobName");
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.NewJob;
                m_renameDeleteHandler.ExpectAndReturn("HandleOverwrite", false, "Project Name", "JobName", true);
                m_renameDeleteHandler.ExpectAndReturn("HandleOverwrite", false, "Project Name", "JOBNAME", true);

                m_jobInfoController.ProjectSelected("MyProjectName");
                Assert.AreEqual(3, m_showerMock.m_alPopupVirtualKeyboard.Count);
                Assert.AreEqual("", m_showerMock.m_alPopupVirtualKeyboard[0]);
                Assert.AreEqual("JobName", m_showerMock.m_alPopupVirtualKeyboard[1]);
                Assert.AreEqual("JOBNAME", m_showerMock.m_alPopupVirtualKeyboard[2]);
                Assert.AreEqual(2, m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins.Count);
                Assert.IsTrue((bool) m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins[0]);
                Assert.IsFalse((bool) m_dlgJobInfoMock.m_SetLblWaitForJobtoLoadVisible_ins[1]);
                Assert.AreEqual("MyProjectName", m_jobChooserbLogic.m_LoadJob_projectIn);
                Assert.AreEqual("Project Name", m_jobChooserbLogic.m_LoadJob_newProjectIn);
                Assert.AreEqual("MyJobName", m_jobChooserbLogic.m_LoadJob_jobNameIn);
                Assert.IsTrue(m_dlgJobInfoMock.m_bCloseDialogCalled);
            }

            /// <summary>
            /// Deleting a project from either Continue step clears the jobs once more, refills the
            /// projects and lands in ContinueJob1.
            /// </summary>
            private void Assert_ContinueJob_DeleteProject(JobInfoController.EJobCreationStatus status)
            {
                m_renameDeleteHandler.ExpectAndReturn("HandleDeleteProject", true, "project");
                m_renameDeleteHandler.Expect("Reset", true, false);
                m_jobChooserbLogic.m_CurrentProjects_result = new string[1] { "hello" };
                m_jobInfoController.m_eJobStatus = status;
                int numClearJobsCalled = m_dlgJobInfoMock.m_ClearJobs_called;

                m_jobInfoController.ProjectSelected("project");
                Assert.AreSame(m_jobChooserbLogic.m_CurrentProjects_result, m_dlgJobInfoMock.m_SetProjects_in);
                Assert.AreEqual(numClearJobsCalled + 1, m_dlgJobInfoMock.m_ClearJobs_called);
                AssertRefreshWidgets_ContinueJob1();
                Assert.AreEqual(JobInfoController.EJobCreationStatus.ContinueJob1, m_jobInfoController.m_eJobStatus);
            }

            /// <summary>
            /// A changed project name refreshes the project list and keeps the step. From step 2,
            /// the new name is also selected and its jobs listed.
            /// </summary>
            private void Assert_ContinueJob_RenameProject(JobInfoController.EJobCreationStatus status)
            {
                m_renameDeleteHandler.ExpectAndReturn("HandleDeleteProject", false, "project");
                m_renameDeleteHandler.ExpectAndReturn("IsProjectRenameSelected", true);
                m_showerMock.m_queuePopVirtualKeyboardValue.Enqueue("newName");
                m_projectAndJobNameValidatorMock.ExpectAndReturn("GetNameFailsValidation", false, "newName");
                m_renameDeleteHandler.ExpectAndReturn("HandleRenameProject", "newName", "project", "newName");
                m_jobChooserbLogic.m_CurrentProjects_result = new string[1] { "hello" };
                m_jobChooserbLogic.m_GetJobNamesForProject_result = new string[1] { "job1" };
                m_jobInfoController.m_eJobStatus = status;

                m_jobInfoController.ProjectSelected("project");
                Assert.AreSame(m_jobChooserbLogic.m_CurrentProjects_result, m_dlgJobInfoMock.m_SetProjects_in);
                Assert.AreEqual(status, m_jobInfoController.m_eJobStatus);
                Assert.AreEqual(1, m_showerMock.m_alPopupVirtualKeyboard.Count);
                Assert.AreEqual("project", m_showerMock.m_alPopupVirtualKeyboard[0]);
                if (status == JobInfoController.EJobCreationStatus.ContinueJob2)
                {
                    Assert.AreEqual("newName", m_dlgJobInfoMock.m_SelectProject);
                    Assert.IsTrue(m_dlgJobInfoMock.m_SetJobs_called);
                    Assert.AreEqual("newName", m_jobChooserbLogic.m_GetJobNamesForProject_projectIn);
                    Assert.AreSame(m_jobChooserbLogic.m_GetJobNamesForProject_result, m_dlgJobInfoMock.m_SetJobs_in);
                }
            }


            /// <summary>
            /// Cancelling the project-name keyboard leaves the status unchanged and calls no
            /// rename.
            /// </summary>
            [Test]
            public void Test_ContinueJob_RenameProject_CancelName()
            {
                m_renameDeleteHandler.ExpectAndReturn("HandleDeleteProject", false, "project");
                m_renameDeleteHandler.ExpectAndReturn("IsProjectRenameSelected", true);
                m_showerMock.m_queuePopVirtualKeyboardValue.Enqueue(null);
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.ContinueJob1;

                m_jobInfoController.ProjectSelected("project");
                Assert.AreEqual(JobInfoController.EJobCreationStatus.ContinueJob1, m_jobInfoController.m_eJobStatus);
                Assert.AreEqual(1, m_showerMock.m_alPopupVirtualKeyboard.Count);
                Assert.AreEqual("project", m_showerMock.m_alPopupVirtualKeyboard[0]);
            }

            /// <summary>
            /// The invalid first entry fails validation and reopens the keyboard with that text.
            /// The padded second entry is trimmed to "newName".
            /// </summary>
            [Test]
            public void Test_ContinueJob_RenameProject_InvalidName()
            {
                m_renameDeleteHandler.ExpectAndReturn("HandleDeleteProject", false, "project");
                m_renameDeleteHandler.ExpectAndReturn("IsProjectRenameSelected", true);
                m_showerMock.m_queuePopVirtualKeyboardValue.Enqueue(@"/\/\/\");
                m_showerMock.m_queuePopVirtualKeyboardValue.Enqueue("   newName    ");
                m_projectAndJobNameValidatorMock.ExpectAndReturn("GetNameFailsValidation", true, @"/\/\/\");
                m_projectAndJobNameValidatorMock.ExpectAndReturn("GetNameFailsValidation", false, "newName");
                m_renameDeleteHandler.ExpectAndReturn("HandleRenameProject", "newName", "project", "newName");
                m_jobChooserbLogic.m_CurrentProjects_result = new string[1] { "hello" };
                m_jobChooserbLogic.m_GetJobNamesForProject_result = new string[1] { "job1" };
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.ContinueJob2;

                m_jobInfoController.ProjectSelected("project");
                Assert.AreSame(m_jobChooserbLogic.m_CurrentProjects_result, m_dlgJobInfoMock.m_SetProjects_in);
                Assert.AreEqual(JobInfoController.EJobCreationStatus.ContinueJob2, m_jobInfoController.m_eJobStatus);
                Assert.AreEqual(2, m_showerMock.m_alPopupVirtualKeyboard.Count);
                Assert.AreEqual("project", m_showerMock.m_alPopupVirtualKeyboard[0]);
                Assert.AreEqual(@"/\/\/\", m_showerMock.m_alPopupVirtualKeyboard[1]);
                Assert.IsTrue(m_dlgJobInfoMock.m_SetJobs_called);
                Assert.AreEqual("newName", m_jobChooserbLogic.m_GetJobNamesForProject_projectIn);
                Assert.AreSame(m_jobChooserbLogic.m_GetJobNamesForProject_result, m_dlgJobInfoMock.m_SetJobs_in);
            }

            /// <summary>
            /// HandleRenameProject returning the old name counts as no change and returns to
            /// ContinueJob1 with a (true, false) reset.
            /// </summary>
            private void Assert_ContinueJob_RenameProject_SameName(JobInfoController.EJobCreationStatus status)
            {
                m_renameDeleteHandler.ExpectAndReturn("HandleDeleteProject", false, "project");
                m_renameDeleteHandler.ExpectAndReturn("IsProjectRenameSelected", true);
                m_showerMock.m_queuePopVirtualKeyboardValue.Enqueue("project");
                m_projectAndJobNameValidatorMock.ExpectAndReturn("GetNameFailsValidation", false, "project");
                m_renameDeleteHandler.ExpectAndReturn("HandleRenameProject", "project", "project", "project");
                m_jobChooserbLogic.m_CurrentProjects_result = new string[1] { "hello" };
                m_renameDeleteHandler.Expect("Reset", true, false);
                m_jobInfoController.m_eJobStatus = status;
                int numClearJobsCalled = m_dlgJobInfoMock.m_ClearJobs_called;

                m_jobInfoController.ProjectSelected("project");
                Assert.AreSame(m_jobChooserbLogic.m_CurrentProjects_result, m_dlgJobInfoMock.m_SetProjects_in);
                Assert.AreEqual(numClearJobsCalled + 1, m_dlgJobInfoMock.m_ClearJobs_called);
                AssertRefreshWidgets_ContinueJob1();
                Assert.AreEqual(JobInfoController.EJobCreationStatus.ContinueJob1, m_jobInfoController.m_eJobStatus);
                Assert.AreEqual(1, m_showerMock.m_alPopupVirtualKeyboard.Count);
                Assert.AreEqual("project", m_showerMock.m_alPopupVirtualKeyboard[0]);
            }

            [Test]
            public void test_ContinueJob_DeleteProject_Phase1()
            {
                Assert_ContinueJob_DeleteProject(JobInfoController.EJobCreationStatus.ContinueJob1);
            }

            [Test]
            public void test_ContinueJob_RenameProject_Phase1()
            {
                Assert_ContinueJob_RenameProject(JobInfoController.EJobCreationStatus.ContinueJob1);
            }

            [Test]
            public void test_ContinueJob_RenameProject_SameName_Phase1()
            {
                Assert_ContinueJob_RenameProject_SameName(JobInfoController.EJobCreationStatus.ContinueJob1);
            }

            [Test]
            public void test_ContinueJob_DeleteProject_Phase2()
            {
                Assert_ContinueJob_DeleteProject(JobInfoController.EJobCreationStatus.ContinueJob2);
            }

            [Test]
            public void test_ContinueJob_RenameProject_Phase2()
            {
                Assert_ContinueJob_RenameProject(JobInfoController.EJobCreationStatus.ContinueJob2);
            }

            [Test]
            public void test_ContinueJob_RenameProject_SameName_Phase2()
            {
                Assert_ContinueJob_RenameProject_SameName(JobInfoController.EJobCreationStatus.ContinueJob2);
            }

            /// <summary>
            /// Deleting a job refills the list from the same project and stays in ContinueJob2.
            /// </summary>
            [Test]
            public void test_ContinueJob_DeleteJob()
            {
                m_jobChooserbLogic.m_GetJobNamesForProject_result = new string[1] { "hello" };
                m_renameDeleteHandler.ExpectAndReturn("HandleDeleteJob", true, "project", "job");
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.ContinueJob2;

                m_jobInfoController.JobSelected("job", "project");
                Assert.AreEqual("project", m_jobChooserbLogic.m_GetJobNamesForProject_projectIn);
                Assert.AreSame(m_jobChooserbLogic.m_GetJobNamesForProject_result, m_dlgJobInfoMock.m_SetJobs_in);
                Assert.AreEqual(JobInfoController.EJobCreationStatus.ContinueJob2, m_jobInfoController.m_eJobStatus);
                AssertRefreshWidgets_ContinueJob2();
            }

            /// <summary>
            /// Deleting the last job leaves the list empty and sends the dialog back to
            /// ContinueJob1.
            /// </summary>
            [Test]
            public void test_ContinueJob_DeleteJob_LastJob()
            {
                m_jobChooserbLogic.m_GetJobNamesForProject_result = new string[0];
                m_jobChooserbLogic.m_CurrentProjects_result = new string[1] { "hello" };
                m_renameDeleteHandler.ExpectAndReturn("HandleDeleteJob", true, "project", "job");
                m_renameDeleteHandler.Expect("Reset", true, false);
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.ContinueJob2;
                int numClearJobsCalled = m_dlgJobInfoMock.m_ClearJobs_called;

                m_jobInfoController.JobSelected("job", "project");
                Assert.AreSame(m_jobChooserbLogic.m_CurrentProjects_result, m_dlgJobInfoMock.m_SetProjects_in);
                Assert.AreEqual(numClearJobsCalled + 1, m_dlgJobInfoMock.m_ClearJobs_called);
                Assert.AreEqual(JobInfoController.EJobCreationStatus.ContinueJob1, m_jobInfoController.m_eJobStatus);
                AssertRefreshWidgets_ContinueJob1();
            }

            /// <summary>
            /// Renaming to a free name asks the validator, renames through the handler and refills
            /// the list.
            /// </summary>
            [Test]
            public void test_ContinueJob_RenameJob_Succeeds()
            {
                m_jobChooserbLogic.m_GetJobNamesForProject_result = new string[1] { "hello" };
                m_renameDeleteHandler.ExpectAndReturn("HandleDeleteJob", false, "project", "job");
                m_renameDeleteHandler.ExpectAndReturn("IsJobRenameSelected", true);
                m_showerMock.m_queuePopVirtualKeyboardValue.Enqueue("ChangedJobName");
                m_jobChooserbLogic.m_DoesJobNameExistJobNames.Add("jobName");
                m_projectAndJobNameValidatorMock.ExpectAndReturn("GetNameFailsValidation", false, "ChangedJobName");
                m_renameDeleteHandler.ExpectAndReturn("HandleRenameJob", true, "project", "job", "ChangedJobName");
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.ContinueJob2;

                m_jobInfoController.JobSelected("job", "project");
                Assert.AreEqual("project", m_jobChooserbLogic.m_GetJobNamesForProject_projectIn);
                Assert.AreSame(m_jobChooserbLogic.m_GetJobNamesForProject_result, m_dlgJobInfoMock.m_SetJobs_in);
                Assert.AreEqual(JobInfoController.EJobCreationStatus.ContinueJob2, m_jobInfoController.m_eJobStatus);
                AssertRefreshWidgets_ContinueJob2();
                Assert.AreEqual(1, m_showerMock.m_alPopupVirtualKeyboard.Count);
                Assert.AreEqual("job", m_showerMock.m_alPopupVirtualKeyboard[0]);
            }

            /// <summary>
            /// If the rename keyboard is cancelled, the status stays ContinueJob2 and nothing is
            /// renamed.
            /// </summary>
            [Test]
            public void test_ContinueJob_RenameJob_RenameCancelled()
            {
                m_jobChooserbLogic.m_GetJobNamesForProject_result = new string[1] { "hello" };
                m_renameDeleteHandler.ExpectAndReturn("HandleDeleteJob", false, "project", "job");
                m_renameDeleteHandler.ExpectAndReturn("IsJobRenameSelected", true);
                m_showerMock.m_queuePopVirtualKeyboardValue.Enqueue(null);
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.ContinueJob2;

                m_jobInfoController.JobSelected("job", "project");
                Assert.AreEqual(JobInfoController.EJobCreationStatus.ContinueJob2, m_jobInfoController.m_eJobStatus);
                Assert.AreEqual(1, m_showerMock.m_alPopupVirtualKeyboard.Count);
                Assert.AreEqual("job", m_showerMock.m_alPopupVirtualKeyboard[0]);
            }

            /// <summary>
            /// A different name that already exists goes to HandleOverwrite with open-job overwrite
            /// off. The refusal reopens the keyboard with that name.
            /// </summary>
            [Test]
            public void test_ContinueJob_RenameJob_JobExists()
            {
                m_jobChooserbLogic.m_GetJobNamesForProject_result = new string[1] { "hello" };
                m_renameDeleteHandler.ExpectAndReturn("HandleDeleteJob", false, "project", "job");
                m_renameDeleteHandler.ExpectAndReturn("IsJobRenameSelected", true);
                m_showerMock.m_queuePopVirtualKeyboardValue.Enqueue("jobName");
                m_showerMock.m_queuePopVirtualKeyboardValue.Enqueue("ChangedJobName");
                m_jobChooserbLogic.m_DoesJobNameExistJobNames.Add("jobName");
                m_renameDeleteHandler.ExpectAndReturn("HandleOverwrite", false, "project", "jobName", false);
                m_projectAndJobNameValidatorMock.ExpectAndReturn("GetNameFailsValidation", false, "ChangedJobName");
                m_renameDeleteHandler.ExpectAndReturn("HandleRenameJob", true, "project", "job", "ChangedJobName");
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.ContinueJob2;

                m_jobInfoController.JobSelected("job", "project");
                Assert.AreEqual("project", m_jobChooserbLogic.m_GetJobNamesForProject_projectIn);
                Assert.AreSame(m_jobChooserbLogic.m_GetJobNamesForProject_result, m_dlgJobInfoMock.m_SetJobs_in);
                Assert.AreEqual(JobInfoController.EJobCreationStatus.ContinueJob2, m_jobInfoController.m_eJobStatus);
                AssertRefreshWidgets_ContinueJob2();
                Assert.AreEqual(2, m_showerMock.m_alPopupVirtualKeyboard.Count);
                Assert.AreEqual("job", m_showerMock.m_alPopupVirtualKeyboard[0]);
                Assert.AreEqual("jobName", m_showerMock.m_alPopupVirtualKeyboard[1]);
            }

            /// <summary>
            /// Keeping the job's own name needs no overwrite call, even though the name exists.
            /// </summary>
            [Test]
            public void test_ContinueJob_RenameJob_SameJobName()
            {
                m_jobChooserbLogic.m_GetJobNamesForProject_result = new string[1] { "hello" };
                m_renameDeleteHandler.ExpectAndReturn("HandleDeleteJob", false, "project", "job");
                m_renameDeleteHandler.ExpectAndReturn("IsJobRenameSelected", true);
                m_showerMock.m_queuePopVirtualKeyboardValue.Enqueue("job");
                m_jobChooserbLogic.m_DoesJobNameExistJobNames.Add("job");
                m_projectAndJobNameValidatorMock.ExpectAndReturn("GetNameFailsValidation", false, "job");
                m_renameDeleteHandler.ExpectAndReturn("HandleRenameJob", true, "project", "job", "job");
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.ContinueJob2;

                m_jobInfoController.JobSelected("job", "project");
                Assert.AreEqual("project", m_jobChooserbLogic.m_GetJobNamesForProject_projectIn);
                Assert.AreSame(m_jobChooserbLogic.m_GetJobNamesForProject_result, m_dlgJobInfoMock.m_SetJobs_in);
                Assert.AreEqual(JobInfoController.EJobCreationStatus.ContinueJob2, m_jobInfoController.m_eJobStatus);
                AssertRefreshWidgets_ContinueJob2();
                Assert.AreEqual(1, m_showerMock.m_alPopupVirtualKeyboard.Count);
                Assert.AreEqual("job", m_showerMock.m_alPopupVirtualKeyboard[0]);
            }

            /// <summary>
            /// Same as the previous case with a change of case: "JOB" matches "job" once both are
            /// lowered.
            /// </summary>
            [Test]
            public void test_ContinueJob_RenameJob_SameJobNameDifCase()
            {
                m_jobChooserbLogic.m_GetJobNamesForProject_result = new string[1] { "hello" };
                m_renameDeleteHandler.ExpectAndReturn("HandleDeleteJob", false, "project", "job");
                m_renameDeleteHandler.ExpectAndReturn("IsJobRenameSelected", true);
                m_showerMock.m_queuePopVirtualKeyboardValue.Enqueue("JOB");
                m_jobChooserbLogic.m_DoesJobNameExistJobNames.Add("job");
                m_jobChooserbLogic.m_DoesJobNameExistJobNames.Add("JOB");
                m_projectAndJobNameValidatorMock.ExpectAndReturn("GetNameFailsValidation", false, "JOB");
                m_renameDeleteHandler.ExpectAndReturn("HandleRenameJob", true, "project", "job", "JOB");
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.ContinueJob2;

                m_jobInfoController.JobSelected("job", "project");
                Assert.AreEqual("project", m_jobChooserbLogic.m_GetJobNamesForProject_projectIn);
                Assert.AreSame(m_jobChooserbLogic.m_GetJobNamesForProject_result, m_dlgJobInfoMock.m_SetJobs_in);
                Assert.AreEqual(JobInfoController.EJobCreationStatus.ContinueJob2, m_jobInfoController.m_eJobStatus);
                AssertRefreshWidgets_ContinueJob2();
                Assert.AreEqual(1, m_showerMock.m_alPopupVirtualKeyboard.Count);
                Assert.AreEqual("job", m_showerMock.m_alPopupVirtualKeyboard[0]);
            }

            /// <summary>
            /// Run Again refuses an existing name with a message and reopens the keyboard with it
            /// before the null cancels.
            /// </summary>
            [Test]
            public void Test_RunAgainJob_OverwriteJobNotAllowed()
            {
                m_projectChooserLauncherMock.ExpectAndReturn("LaunchProjectChooserView", true, 
                                                             m_projectChooserModelMock.MockInstance, 
                                                             m_dlgJobInfoMock, "projectName");
                m_projectChooserModelMock.ExpectAndReturn("SelectedProjectName", "projectName");
                m_jobChooserbLogic.m_DoesJobNameExistJobNames.Add("job");
                m_showerMock.m_queuePopVirtualKeyboardValue.Enqueue("job");
                m_showerMock.m_queuePopVirtualKeyboardValue.Enqueue(null);
                m_jobInfoController.m_eJobStatus = JobInfoController.EJobCreationStatus.RunAgainJob2;

                m_jobInfoController.JobSelected("job", "projectName");
                Assert.AreEqual(2, m_showerMock.m_alPopupVirtualKeyboard.Count);
                Assert.AreEqual("", m_showerMock.m_alPopupVirtualKeyboard[0]);
                Assert.AreEqual("job", m_showerMock.m_alPopupVirtualKeyboard[1]);
                Assert.AreEqual(1, m_showerMock.m_iPopupMessageBoxCalled);
            }

            /// <summary>
            /// Reads the last recorded visibility, because SetUp and some tests both construct a
            /// controller on the same form.
            /// </summary>
            private void assertRunAgainJobButtonVisibility(bool bVisible)
            {
                Assert.IsNotEmpty(m_dlgJobInfoMock.m_SetVisibleRunAgainJob);

                int last = m_dlgJobInfoMock.m_SetVisibleRunAgainJob.Count - 1;

                Assert.AreEqual(bVisible, m_dlgJobInfoMock.m_SetVisibleRunAgainJob[last]);
            }
        }

        /// <summary>
        /// Steps of the dialog. In each pair ending in 1 and 2, step 1 is the project or template
        /// list and step 2 is the job list of the same flow. NewJob has only one step, because its
        /// job name comes from the keyboard.
        /// </summary>
        private enum EJobCreationStatus
        {
            EmptyJob = 0,
            NewJob = 1,
            RunAgainJob1 = 2,
            RunAgainJob2 = 3,
            ContinueJob1 = 4,
            ContinueJob2 = 5,
            NewExternalJob1 = 6,
            NewExternalJob2 = 7,
            NewSolraRa1 = 8,
            NewSolraRa2 = 9
        }
    }
}
