/*
 * Tests JobLoadTaskRunner by stepping through its deferred execution. OnJobLoadEvent hands an
 * action to the idle executor, that action marshals a MethodInvoker onto the create thread, and
 * the invoker shows the wait dialog and turns exceptions into pop-ups. ExpectInvoke captures each
 * deferred delegate and runs it in its own record/replay phase. Each test then records only what
 * the final invoker must do.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ATSII.JobLoading;
using ATSIICore.Database.AutoArchive;
using GenericGUI ;
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Constraints;
using Is = Rhino.Mocks.Constraints.Is;
using AlraLio.Utility ;
using AlraLio.Utility.Rhino ;

namespace ATSII.JobLoading
{
    [TestFixture]
    public class TestJobLoadTaskRunner : MockTestClass
    {
        JobLoadTaskRunner m_target;
        IShowerWait m_shower;
        ISynchronizeInvoke m_syncInvoke;
        ISynchronizedInvoker m_synchronizedInvoker;
        IJobLoadTask m_jobLoadTask;
        IApplicationIdleExecutor m_applicationIdleExecutor;
        IArchiveAsyncLauncher m_archiveAsyncLauncher;

        protected override void SetupImpl()
        {
            m_shower = Mocks.CreateMock<IShowerWait>();
            m_syncInvoke = Mocks.CreateMock<ISynchronizeInvoke>();
            m_synchronizedInvoker = Mocks.CreateMock<ISynchronizedInvoker>();
            m_jobLoadTask = Mocks.CreateMock<IJobLoadTask>();
            m_applicationIdleExecutor = Mocks.CreateMock<IApplicationIdleExecutor>();
            m_archiveAsyncLauncher = Mocks.CreateMock<IArchiveAsyncLauncher>();

            m_target = new JobLoadTaskRunner(m_shower, m_synchronizedInvoker, m_syncInvoke, m_applicationIdleExecutor, m_archiveAsyncLauncher);
        }

        void ExpectInvoke(MethodInvoker invokeBlock)
        {
            // The constraints replace the ignored arguments: the action is captured, and the
            // message must equal the one passed to OnJobLoadEvent.
            var capturedIdleBlock = new CaptureConstraint<Action> ();
            m_applicationIdleExecutor.Execute(null, null);
            LastCall.IgnoreArguments().Constraints(capturedIdleBlock, Is.Equal("blocked message"));
            // Auto-archiving must also be started during OnJobLoadEvent.
            m_archiveAsyncLauncher.StartAutoArchiveIfNeeded();

            Mocks.ReplayAll();
            m_target.OnJobLoadEvent(() => m_jobLoadTask, "blocked message");
            Mocks.VerifyAll();
            // Returns to record mode so the next phase's expectations can be added after
            // verification.
            Mocks.BackToRecordAll();

            var capturedBlock2 = new CaptureConstraint<MethodInvoker>();
            m_synchronizedInvoker.ExecuteOnCreateThread(null, null);
            // The invoker must be marshalled through the ISynchronizeInvoke given to the
            // constructor, and the MethodInvoker is captured.
            LastCall.IgnoreArguments().Constraints(Is.Equal(m_syncInvoke), capturedBlock2);

            Mocks.ReplayAll();
            // With strict mocks, running the captured idle action may only request create-thread
            // execution; it must not run the task yet.
            capturedIdleBlock.GetParameterObject()();
            Mocks.VerifyAll();

            Mocks.BackToRecordAll();
            invokeBlock();

            ReplayAndVerify(() =>
            {
                capturedBlock2.GetParameterObject()();
            });
        }

        [Test]
        public void ShowsTheWaitDialogWhichRunsTheTask()
        {
            ExpectInvoke(() =>
            {
                Expect.Call(m_jobLoadTask.Message).Return("the message");
                m_shower.ShowWaitDialog(m_jobLoadTask, null, "the message");
            });
        }

        [Test]
        public void DisplaysErrorMessagePopupWhenFileHasAlreadyBeenImported()
        {
            ExpectInvoke(() =>
            {
                Expect.Call(m_jobLoadTask.Message).Return("the message");
                m_shower.ShowWaitDialog(m_jobLoadTask, null, "the message");
                // A FileAlreadyImportedException must produce a message box showing its message
                // with an empty title, instead of the generic error box.
                LastCall.Throw(new FileAlreadyImportedException("already been done!"));
                m_shower.PopupMessageBoxWithTitle("already been done!", "") ;
            });
        }

        [Test]
        public void DisplaysErrorMessageBoxWhenOnAnyException()
        {
            ExpectInvoke(() =>
            {
                var ex = new ApplicationException("the fail");
                Expect.Call(m_jobLoadTask.Message).Return("the message");
                m_shower.ShowWaitDialog(m_jobLoadTask, null, "the message");
                // Any other exception is passed whole to PopupErrorMessageBox.
                LastCall.Throw(ex);
                m_shower.PopupErrorMessageBox(ex);
            });
        }
    }
}
