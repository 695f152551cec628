/*
 * Runs a job load once the application is idle. It starts auto archiving if needed, then hands the
 * idle executor an action. That action switches to the create thread of m_syncInvoke, asks the
 * provider for a task and shows a wait dialog for it with the task's message. Errors from creating
 * or showing the task are reported in message boxes instead of propagating.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ATSIICore.Database.AutoArchive;
using GenericGUI;
using AlraLio.Utility;

namespace ATSII.JobLoading
{
    public class JobLoadTaskRunner : IJobLoadTaskRunner
    {
        private readonly IShowerWait m_shower;
        private readonly ISynchronizedInvoker m_synchronizedInvoker;
        private readonly ISynchronizeInvoke m_syncInvoke;
        private readonly IApplicationIdleExecutor m_applicationIdleExecutor;
        private readonly IArchiveAsyncLauncher _archiveAsyncLauncher;

        public JobLoadTaskRunner(IShowerWait shower, ISynchronizedInvoker synchronizedInvoker, ISynchronizeInvoke syncInvoke, IApplicationIdleExecutor applicationIdleExecutor, IArchiveAsyncLauncher archiveAsyncLauncher)
        {
            m_shower = shower;
            m_synchronizedInvoker = synchronizedInvoker;
            m_syncInvoke = syncInvoke;
            m_applicationIdleExecutor = applicationIdleExecutor;
            _archiveAsyncLauncher = archiveAsyncLauncher;
        }

        public void OnJobLoadEvent(JobLoadTaskProvider jobLoadTaskProvider, string strBlockedMessage)
        {
            Action interactiveTaskRunner = () =>
            {
                // The provider is called inside this marshalled delegate, so the task is created
                // on the create thread of m_syncInvoke, not on the caller's thread.
                m_synchronizedInvoker.ExecuteOnCreateThread(m_syncInvoke, (MethodInvoker)(() =>
                {
                    try
                    {
                        IJobLoadTask jobLoadtask = jobLoadTaskProvider();

                        m_shower.ShowWaitDialog(jobLoadtask, null, jobLoadtask.Message);
                    }
                    catch (FileAlreadyImportedException fileAlreadyImportedException)
                    {
                        m_shower.PopupMessageBoxWithTitle(fileAlreadyImportedException.Message, "");
                    }
                    catch (Exception ex)
                    {
                        m_shower.PopupErrorMessageBox(ex);
                    }
                }));
            };

            // Auto archive is started before the load action is handed to the idle executor, which
            // also receives strBlockedMessage.
            _archiveAsyncLauncher.StartAutoArchiveIfNeeded();
            m_applicationIdleExecutor.Execute(interactiveTaskRunner, strBlockedMessage);
        }
    }
}
