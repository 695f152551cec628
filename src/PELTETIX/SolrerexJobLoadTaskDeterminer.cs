/*
 * Chooses which job-loading task to build from a parsed job definition. Open requests are checked
 * before close requests. Within an open request, a reopen or reorder is used only when the job it
 * names already exists; otherwise a new job is created. Each task wraps an action on the injected
 * job actions, and a definition that is neither open nor close yields a task that shows an error
 * message.
 */
using ATSII.JobLoading;
using GenericGUI;

namespace ATSII.PELTETIX
{
    public class SolrerexJobLoadTaskDeterminer : IJobLoadTaskDeterminer
    {
        private readonly IJobLoadTaskFactory m_jobLoadTaskFactory;
        private readonly ISolrerexActions m_solrerexActions;
        private readonly IJobManager m_jobManager;
        private readonly Shower m_shower;

        public SolrerexJobLoadTaskDeterminer(IJobLoadTaskFactory jobLoadTaskFactory, ISolrerexActions solrerexActions, IJobManager jobManager, Shower shower)
        {
            m_jobLoadTaskFactory = jobLoadTaskFactory;
            m_solrerexActions = solrerexActions;
            m_jobManager = jobManager;
            m_shower = shower;
        }

        public IJobLoadTask MakeTask(IJobDefinition jobDefinition, string iniFilePath)
        {
            if (jobDefinition.IsOpenJobRequest() )
            {
                // A reopen whose job does not exist skips the reorder branch and falls through to
                // creating a new job from the INI file path.
                if (jobDefinition.IsReopen())
                {
                    if (m_jobManager.DoesJobExist(jobDefinition.GetProjectName(), jobDefinition.GetJobName()))
                    {
                        return m_jobLoadTaskFactory.Create(
                            ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Loading an Existing Job"),
                            (pr => { m_solrerexActions.OpenJob(jobDefinition); }));
                    }
                }
                else if (jobDefinition.IsReorder() &&
                         m_jobManager.DoesJobExist(jobDefinition.GetProjectNameToRunAgain(), jobDefinition.GetJobNameToRunAgain()))
                {
                    return m_jobLoadTaskFactory.Create(
                        ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Re-Ordering an Existing Job"),
                        (pr =>
                        {
                            m_solrerexActions.LoadRunAgainJob(jobDefinition); 
                        }));
                }

                return m_jobLoadTaskFactory.Create(
                    ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Creating a New Job"),
                    (pr => { m_solrerexActions.LoadNewJob(jobDefinition, iniFilePath); }));
            }
            
            if (jobDefinition.IsCloseJobRequest())
            {
                // When saving is off, the current job is closed and deleted; with the helper in
                // this document that happens only for the two no-save end codes.
                if (jobDefinition.IsSaveOnClose())
                {
                    return m_jobLoadTaskFactory.Create(
                        ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Closing the Current Job"),
                        (pr => { m_solrerexActions.CloseJob(); }));
                }
                return m_jobLoadTaskFactory.Create(
                    ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Closing and Deleting the Current Job"),
                    (pr => { m_solrerexActions.CloseAndDeleteJob(); }));
            }

            // The message text here is looked up inside the action, when the task runs, while the
            // other tasks' titles are looked up as MakeTask builds them.
            return m_jobLoadTaskFactory.Create("",
                                               (pr =>
                                                   {
                                                       m_shower.PopupMessageBox(
                                                           ResourceBundlePressTool.GetResourceBundlePressTool().
                                                               GetString("Invalid Closed Loop operation requested."));
                                                   }));
        }
    }
}
