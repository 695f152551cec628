/*
 * Tests JobManager against strict mocks. Job loading goes through the JobChooserBusinessLogic
 * supplied after construction, and each load then notifies IMainFrmJobLoaded and raises the
 * JobLoaded event. Closing loads an empty job through IJobContainerLoader. Name, existence,
 * open-state and delete requests are forwarded to IRenameDeleteModel.
 */
using ATSII.JobLoading;
using ATSII.UI;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility;
using AlraLio.Utility.Rhino;

namespace ATSII
{
    [TestFixture]
    public class TestJobManager : MockTestClass
    {
        private JobManager m_target;
        private JobChooserBusinessLogic m_jobChooserBusinessLogic;
        private IMainFrmJobLoaded m_jobLoaded;
        private IJobContainerLoader m_jobContainerLoader;
        private IRenameDeleteModel m_renameDeleteModel;

        protected override void SetupImpl()
        {
            m_jobChooserBusinessLogic = Mocks.CreateMock<JobChooserBusinessLogic>();
            m_jobLoaded = Mocks.CreateMock<IMainFrmJobLoaded>();
            m_jobContainerLoader = Mocks.CreateMock<IJobContainerLoader>();
            m_renameDeleteModel = Mocks.CreateMock<IRenameDeleteModel>();
            m_target = new JobManager(m_jobLoaded, m_jobContainerLoader, m_renameDeleteModel);
            // The load tests rely on the business logic being set through
            // OnJobChooserBusinessLogicCreated rather than through the constructor.
            m_target.OnJobChooserBusinessLogicCreated(m_jobChooserBusinessLogic);
        }

        [Test]
        public void UsesJobChooserBusinessLogicToLoadAJobFromAFile()
        {
            var eventHandler = Mocks.CreateMock<IGenericEventHandler>();
            var jobLoader = Mocks.CreateMock<JobLoaderFromFile>();

            // The business logic returns null, yet the form notification and the JobLoaded event
            // are both still expected, so a null result still triggers both.
            Expect.Call(m_jobChooserBusinessLogic.LoadJobFromFile(jobLoader, "the filename", "the project name", "the new job name")).Return(null);
            m_jobLoaded.JobLoaded();
            eventHandler.OnEventRaised();

            ReplayAndVerify(() =>
            {
                m_target.JobLoaded += eventHandler.OnEventRaised;
                m_target.LoadNewJobFromFile(jobLoader, "the filename", "the project name", "the new job name");
            });
        }

        [Test]
        public void LoadsAnEmptyJobToGiveAppearanceOfClosingCurrentJob()
        {
            // Closing is expected to do nothing but load an empty job.
            m_jobContainerLoader.LoadEmptyJob();
            ReplayAndVerify(() =>
                { m_target.CloseJob(); });
        }

        [Test]
        public void JobShouldBeOpenIfItIsLoaded()
        {
            // The manager must pass true as the third argument when asking the model.
            Expect.Call(m_renameDeleteModel.IsJobCurrentlyOpen("proj", "job", true)).Return(true);

            ReplayAndVerify(() =>
            {
                Assert.IsTrue(m_target.IsJobCurrentlyOpen("proj", "job"));
            });
        }

        [Test]
        public void FindsOutIfJobAlreadyExists()
        {
            Expect.Call(m_renameDeleteModel.DoesJobNameExist("proj", "job")).Return(true);

            ReplayAndVerify(() =>
            {
                Assert.IsTrue(m_target.DoesJobExist("proj", "job"));
            });
        }

        [Test]
        public void DeletesAJob()
        {
            // Deletion is a plain forward to the model with the same project and job names.
            m_renameDeleteModel.DeleteJob("proj", "job");
            ReplayAndVerify(() => { m_target.DeleteJob("proj", "job"); });
        }

        [Test]
        public void LoadsAnExistingJob()
        {
            var eventHandler = Mocks.CreateMock<IGenericEventHandler>();
            var jobLoader = Mocks.CreateMock<JobLoaderFromFile>();

            Expect.Call(m_jobChooserBusinessLogic.LoadExistingJob("the proj name", "the job name")).Return(null);
            m_jobLoaded.JobLoaded();
            eventHandler.OnEventRaised();

            ReplayAndVerify(() =>
            {
                m_target.JobLoaded += eventHandler.OnEventRaised;
                m_target.LoadExistingJob("the proj name", "the job name");
            });
        }

        [Test]
        public void LoadsARunAgainJob()
        {
            var eventHandler = Mocks.CreateMock<IGenericEventHandler>();
            var jobLoader = Mocks.CreateMock<JobLoaderFromFile>();

            // The "original" names come first, then the new ones, in the same order
            // LoadRunAgainJob receives them.
            Expect.Call(m_jobChooserBusinessLogic.LoadRunAgainJob("the original proj name", "the original job name", "the proj name", "the job name")).Return(null);
            m_jobLoaded.JobLoaded();
            eventHandler.OnEventRaised();
            
            ReplayAndVerify(() =>
            {
                m_target.JobLoaded += eventHandler.OnEventRaised;
                m_target.LoadRunAgainJob("the original proj name", "the original job name", "the proj name", "the job name");
            });
        }

        [Test]
        public void GetsTheCurrentProjectName()
        {
            // The current project and job names come straight from the rename/delete model.
            Expect.Call(m_renameDeleteModel.GetCurrentProjectName()).Return("the proj");

            ReplayAndVerify(() =>
                {
                    Assert.AreEqual("the proj", m_target.GetCurrentProjectName());
                });
        }

        [Test]
        public void GetsTheCurrentJobName()
        {
            Expect.Call(m_renameDeleteModel.GetCurrentJobName()).Return("the job");

            ReplayAndVerify(() =>
            {
                Assert.AreEqual("the job", m_target.GetCurrentJobName());
            });
        }

        /// <summary>
        /// Gives the strict mock a method to subscribe to JobLoaded, so a test can expect the event
        /// to be raised exactly once.
        /// </summary>
        public interface IGenericEventHandler
        {
            void OnEventRaised();
        }
    }
}
