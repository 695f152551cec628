/*
 * Checks the job actions driven by a Solrerex job definition: loading a new job, opening an
 * existing one, recreating a job as a run-again copy, and closing or deleting the open job. Each
 * action reads the project and job names from the definition, or from the job manager for the
 * current job, and then drives the mocked job manager. Loading a new job and loading a run-again
 * job share one rule: if a job of that name exists it is deleted first, and it is closed before
 * that if it is open. New jobs are loaded through an adapter that the factory wraps around the
 * Solrerex loader and the definition.
 */
using System;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.Rhino;
using ATSII.JobLoading;

namespace ATSII.PELTETIX
{
	[TestFixture]
	public class TestSolrerexActions : AlraLio.Utility.Rhino.MockTestClass
	{
		private SolrerexActions m_target;
		private IJobManager m_jobManager;
		private IJobLoaderFromSolrerexFile m_jobLoaderFromSolrerexFile;
		private IJobLoaderFromSolrerexFileAdapterFactory m_jobLoaderFromSolrerexFileAdapterFactory;

		protected override void SetupImpl()
		{
			m_jobManager = Mocks.CreateMock<IJobManager>();
			m_jobLoaderFromSolrerexFile = Mocks.CreateMock<IJobLoaderFromSolrerexFile>();
			m_jobLoaderFromSolrerexFileAdapterFactory = Mocks.CreateMock<IJobLoaderFromSolrerexFileAdapterFactory>();

			m_target = new SolrerexActions(m_jobManager, m_jobLoaderFromSolrerexFile,
				m_jobLoaderFromSolrerexFileAdapterFactory);
		}

		[Test]
		public void LoadsANewJob()
		{
			IJobDefinition job_definition = Mocks.CreateMock<IJobDefinition>();
			JobLoading.JobLoaderFromFile job_loader = Mocks.CreateMock<JobLoading.JobLoaderFromFile>();

			// SetupResult returns these names on every call without making the calls themselves
			// expected, so the actions may read them as often as they like.
			SetupResult.For(job_definition.GetProjectName()).Return("proj name");
			SetupResult.For(job_definition.GetJobName()).Return("job name");

			Expect.Call(m_jobLoaderFromSolrerexFileAdapterFactory.Create(m_jobLoaderFromSolrerexFile, job_definition)).Return(job_loader);

			Expect.Call(m_jobManager.DoesJobExist("proj name", "job name")).Return(false);
			// The path is passed through unchanged and the last two arguments are null. With no
			// existing job, there is no IsJobCurrentlyOpen, close or delete.
			m_jobManager.LoadNewJobFromFile(job_loader, "the path", null, null);

			ReplayAndVerify(delegate
				{
					m_target.LoadNewJob(job_definition, "the path");
				});
		}

		[Test]
		public void DoesNotCloseJobIfCurrentlyOpenBeforeLoading()
		{
			IJobDefinition job_definition = Mocks.CreateMock<IJobDefinition>();
			JobLoading.JobLoaderFromFile job_loader = Mocks.CreateMock<JobLoading.JobLoaderFromFile>();

			SetupResult.For(job_definition.GetProjectName()).Return("proj name");
			SetupResult.For(job_definition.GetJobName()).Return("job name");

			Expect.Call(m_jobLoaderFromSolrerexFileAdapterFactory.Create(m_jobLoaderFromSolrerexFile, job_definition)).Return(job_loader);

			// Here the job exists but is not open, so it is deleted with no CloseJob call before
			// the new load.
			Expect.Call(m_jobManager.DoesJobExist("proj name", "job name")).Return(true);
			Expect.Call(m_jobManager.IsJobCurrentlyOpen("proj name", "job name")).Return(false);
			m_jobManager.DeleteJob("proj name", "job name");
			m_jobManager.LoadNewJobFromFile(job_loader, "the path", null, null);

			ReplayAndVerify(delegate
			{
				m_target.LoadNewJob(job_definition, "the path");
			});
		}

		[Test]
		public void DeletesJobIfAlreadyExists()
		{
			IJobDefinition job_definition = Mocks.CreateMock<IJobDefinition>();
			JobLoading.JobLoaderFromFile job_loader = Mocks.CreateMock<JobLoading.JobLoaderFromFile>();

			SetupResult.For(job_definition.GetProjectName()).Return("proj name");
			SetupResult.For(job_definition.GetJobName()).Return("job name");

			// Ordered makes the sequence binding: the open job must be closed before it is
			// deleted, and the deletion must come before the adapter is created and the new job
			// loaded.
			using (Mocks.Ordered())
			{
				Expect.Call(m_jobManager.DoesJobExist("proj name", "job name")).Return(true);
				Expect.Call(m_jobManager.IsJobCurrentlyOpen("proj name", "job name")).Return(true);
				m_jobManager.CloseJob();
				m_jobManager.DeleteJob("proj name", "job name");
				Expect.Call(m_jobLoaderFromSolrerexFileAdapterFactory.Create(m_jobLoaderFromSolrerexFile, job_definition)).Return(job_loader);
				m_jobManager.LoadNewJobFromFile(job_loader, "the path", null, null);
			}

			ReplayAndVerify(delegate
			{
				m_target.LoadNewJob(job_definition, "the path");
			});
		}

		[Test]
		public void OpensAnExistingJob()
		{
			IJobDefinition job_definition = Mocks.CreateMock<IJobDefinition>();

			SetupResult.For(job_definition.GetProjectName()).Return("proj name");
			SetupResult.For(job_definition.GetJobName()).Return("job name");

			// Opening needs no existence check; the names go straight to LoadExistingJob.
			m_jobManager.LoadExistingJob("proj name", "job name");

			ReplayAndVerify(delegate
			{
				m_target.OpenJob(job_definition);
			});
		}

		[Test]
		[ExpectedException(typeof(System.ApplicationException))]
		public void ThrowsExceptionIfRunAgainJobHasSameJobNameAndProjectName()
		{
			IJobDefinition job_definition = Mocks.CreateMock<IJobDefinition>();

			// Both name pairs match once letter case is ignored, so the expected
			// ApplicationException shows that the comparison is case-insensitive. No job manager
			// call is recorded, so the check must come before any.
			SetupResult.For(job_definition.GetProjectNameToRunAgain()).Return("pRoj name");
			SetupResult.For(job_definition.GetJobNameToRunAgain()).Return("job nAme");
			SetupResult.For(job_definition.GetProjectName()).Return("proj naMe");
			SetupResult.For(job_definition.GetJobName()).Return("joB name");

			ReplayAndVerify(delegate
			{
				m_target.LoadRunAgainJob(job_definition);
			});
		}

		/// <summary>
		/// With no job of the new name, the run-again job is loaded without a delete.
		/// </summary>
		[Test]
		public void LoadsARunAgainJob()
		{
			IJobDefinition job_definition = Mocks.CreateMock<IJobDefinition>();

			SetupResult.For(job_definition.GetProjectNameToRunAgain()).Return("runagain proj name");
			SetupResult.For(job_definition.GetJobNameToRunAgain()).Return("runagain job name");
			SetupResult.For(job_definition.GetProjectName()).Return("proj name");
			SetupResult.For(job_definition.GetJobName()).Return("job name");

			Expect.Call(m_jobManager.DoesJobExist("proj name", "job name")).Return(false);
			// The run-again source names come first and the names of the job to create come
			// second.
			m_jobManager.LoadRunAgainJob("runagain proj name", "runagain job name", "proj name", "job name");

			ReplayAndVerify(delegate
			{
				m_target.LoadRunAgainJob(job_definition);
			});
		}

		[Test]
		public void ClosesAndDeletesExistingJobBeforeRecreatingAsARunAgainJob()
		{
			IJobDefinition job_definition = Mocks.CreateMock<IJobDefinition>();

			SetupResult.For(job_definition.GetProjectNameToRunAgain()).Return("runagain proj name");
			SetupResult.For(job_definition.GetJobNameToRunAgain()).Return("runagain job name");
			SetupResult.For(job_definition.GetProjectName()).Return("proj name");
			SetupResult.For(job_definition.GetJobName()).Return("job name");

			// As with a new job, an existing job under the new names is closed if open and then
			// deleted before LoadRunAgainJob. The source job named by the run-again getters is not
			// checked.
			Expect.Call(m_jobManager.DoesJobExist("proj name", "job name")).Return(true);
			Expect.Call(m_jobManager.IsJobCurrentlyOpen("proj name", "job name")).Return(true);
			m_jobManager.CloseJob();
			m_jobManager.DeleteJob("proj name", "job name");
			m_jobManager.LoadRunAgainJob("runagain proj name", "runagain job name", "proj name", "job name");

			ReplayAndVerify(delegate
			{
				m_target.LoadRunAgainJob(job_definition);
			});
		}

		[Test]
		public void ClosesTheOpenJob()
		{
			m_jobManager.CloseJob();

			ReplayAndVerify(delegate
			{
				m_target.CloseJob();
			});
		}

		[Test]
		public void ClosesAndDeletesTheOpenJob()
		{
			// CloseAndDeleteJob takes its names from the job manager's current job rather than
			// from a definition, then applies the same exists, open, close and delete steps.
			Expect.Call(m_jobManager.GetCurrentJobName()).Return("J O B");
			Expect.Call(m_jobManager.GetCurrentProjectName()).Return("the proj");
			Expect.Call(m_jobManager.DoesJobExist("the proj", "J O B")).Return(true);
			Expect.Call(m_jobManager.IsJobCurrentlyOpen("the proj", "J O B")).Return(true);
			m_jobManager.CloseJob();
			m_jobManager.DeleteJob("the proj", "J O B");
			
			ReplayAndVerify(delegate
			{
				m_target.CloseAndDeleteJob();
			});
		}

		/// <summary>
		/// Records the case where the current job does not exist: after the name lookups, only the
		/// existence check is expected, with no close or delete.
		/// </summary>
		public void DoesntDoAnythingIfJobDoesntExist_ShouldNotBePossible()
		{
			Expect.Call(m_jobManager.GetCurrentJobName()).Return("J O B");
			Expect.Call(m_jobManager.GetCurrentProjectName()).Return("the proj");
			Expect.Call(m_jobManager.DoesJobExist("the proj", "J O B")).Return(false);

			ReplayAndVerify(delegate
			{
				m_target.CloseAndDeleteJob();
			});
		}

		/// <summary>
		/// Records a current job that exists but is not open: it is deleted with no CloseJob call.
		/// </summary>
		public void DoesntCloseJobIfNotOpen_ShouldNotBePossible()
		{
			Expect.Call(m_jobManager.GetCurrentJobName()).Return("J O B");
			Expect.Call(m_jobManager.GetCurrentProjectName()).Return("the proj");
			Expect.Call(m_jobManager.DoesJobExist("the proj", "J O B")).Return(true);
			Expect.Call(m_jobManager.IsJobCurrentlyOpen("the proj", "J O B")).Return(false);
			m_jobManager.DeleteJob("the proj", "J O B");

			ReplayAndVerify(delegate
			{
				m_target.CloseAndDeleteJob();
			});
		}
	}
}
