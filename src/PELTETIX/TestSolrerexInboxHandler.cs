/*
 * Verifies that SolrerexInboxHandler.HandleFile does not load a job at once. Instead it raises
 * JobLoadEvent with a blocked-state message and a provider delegate. Invoking that provider later
 * builds the job definition from the file, makes a load task from it and deletes the file, in that
 * order.
 */
using System.Linq;
using ATSII.JobLoading;
using Rhino.Mocks;
using AlraLio.Utility;
using NUnit.Framework;
using AlraLio.Utility.FileIO;
using AlraLio.Utility.Rhino;

namespace ATSII.PELTETIX
{
    [TestFixture]
    public class TestSolrerexInboxHandler : MockTestClass
    {
        SolrerexInboxHandler m_target;
        IJobDefinitionBuilder m_jobDefinitionBuilder;
        IJobLoadTaskDeterminer m_jobLoadTaskDeterminer;
        IFileUtility m_fileUtility;
        protected override void SetupImpl()
        {
            m_jobDefinitionBuilder = Mocks.CreateMock<IJobDefinitionBuilder>();
            m_jobLoadTaskDeterminer = Mocks.CreateMock<IJobLoadTaskDeterminer>();
            m_fileUtility = Mocks.CreateMock<IFileUtility>();
            m_target = new SolrerexInboxHandler(m_jobDefinitionBuilder, m_jobLoadTaskDeterminer, m_fileUtility);
        }
        [Test]
        public void LoadsASolrerexJob()
        {
            JobLoadTaskProvider provider = null;
            string strActualBlockedMessage = null;
            // The handler captures both event arguments so the assertions can inspect them after
            // HandleFile returns.
            GenericEventWithTwoArgumentsHandler<JobLoadTaskProvider, string> fHandler =
                (JobLoadTaskProvider providerValue, string strBlockedMessage) =>
                {
                    provider = providerValue;
                    strActualBlockedMessage = strBlockedMessage;
                };
            m_target.JobLoadEvent += fHandler;
            // No calls are recorded for this replay, so HandleFile itself must leave the builder,
            // the determiner and the file utility untouched.
            ReplayAndVerify
                (
                    () =>
                    {
                        m_target.HandleFile("the path");
                        StringAssert.Contains("The Closed Loop service is waiting to perform an operation.", strActualBlockedMessage);
                        Assert.IsNotNull(provider);
                    }
                );

            // Returning the mocks to record mode lets new expectations cover the later call to the
            // captured provider.
            Mocks.BackToRecordAll();
            IJobDefinition jobDefinition = Mocks.CreateMock<IJobDefinition>();
            IJobLoadTask task = Mocks.CreateMock<IJobLoadTask>();
            // Ordered requires the definition to be built before the task is made, and the file to
            // be deleted only after both.
            using (Mocks.Ordered())
            {
                Expect.Call(m_jobDefinitionBuilder.BuildJobDefinition("the path")).Return(jobDefinition);
                Expect.Call(m_jobLoadTaskDeterminer.MakeTask(jobDefinition, "the path")).Return(task);
                m_fileUtility.DeleteFile("the path");
            }
            // The provider must return the very task that the determiner returned.
            ReplayAndVerify(() => Assert.AreEqual(task, provider()));
        }
    }
}
