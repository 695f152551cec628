/*
 * Unit tests fix the branching by which SolrerexJobLoadTaskDeterminer.MakeTask turns a job
 * definition into a job load task. Each test records the queries the determiner may make on a
 * strict mock definition and on the job manager. It then expects the factory to be asked for a
 * task whose description names the chosen branch, and captures the work delegate handed to the
 * factory. After checking that the factory's task is returned as is, the test puts all mocks back
 * into record mode, expects a single action and invokes the captured delegate to prove that the
 * delegate performs that action.
 */
using GenericGUI;
using Rhino.Mocks;
using AlraLio.Utility.Rhino;
using NUnit.Framework;
using System;
using ATSII.JobLoading;
using Is = Rhino.Mocks.Constraints.Is;

namespace ATSII.PELTETIX {
	[TestFixture]
	public class TestSolrerexJobLoadTaskDeterminer : MockTestClass {
		/// <summary>
		/// The determiner under test, wired to the four strict mocks below, so every collaborator
		/// call it makes must match a recorded expectation.
		/// </summary>
		private SolrerexJobLoadTaskDeterminer	m_target;
		private IJobLoadTaskFactory			m_jobLoadTaskFactory;
		private ISolrerexActions				m_solrerexActions;
		private IJobManager					m_jobManager;
		private Shower						m_shower;
		/// <summary>
		/// CreateMock makes strict mocks, so any call a test has not recorded fails that test.
		/// Shower is a concrete class and is mocked the same way.
		/// </summary>
		protected override void SetupImpl() {
			m_jobLoadTaskFactory	= Mocks.CreateMock<IJobLoadTaskFactory >();
			m_solrerexActions			= Mocks.CreateMock<ISolrerexActions	   >();
			m_jobManager			= Mocks.CreateMock<IJobManager		   >();
			m_shower				= Mocks.CreateMock<Shower			   >();
			m_target				= new SolrerexJobLoadTaskDeterminer(m_jobLoadTaskFactory, m_solrerexActions, m_jobManager, m_shower);
		}

		[Test]
		public void MakesATaskToCloseAnOpenJob() {
			var jobDefinition		= Mocks.CreateMock<IJobDefinition>();
			var task				= Mocks.CreateMock<IJobLoadTask>();
			var capturedConstraint	= new CaptureConstraint<GenericLongTask.GenericLongTaskDelegate>();

			Expect.Call(jobDefinition.IsOpenJobRequest	()).Return(false);
			Expect.Call(jobDefinition.IsCloseJobRequest	()).Return(true );
			Expect.Call(jobDefinition.IsSaveOnClose		()).Return(true );

			// IgnoreArguments followed by Constraints checks arguments by position. The first
			// constraint matches the task description by substring, and the second captures the
			// delegate instead of comparing it.
			Expect.Call(m_jobLoadTaskFactory.Create(null, null))
				.IgnoreArguments()
				.Constraints( Is.Matching((string text)=>text.Contains("Closing the Current Job")),
							  capturedConstraint)
				.Return(task);

			IJobLoadTask result = null;
			ReplayAndVerify(()=>{
				result = m_target.MakeTask(jobDefinition, "the path");
				Assert.AreEqual(task, result);
			});

			// BackToRecordAll clears the first phase's expectations and returns the mocks to
			// record mode. The second phase therefore checks only what the captured delegate does.
			Mocks.BackToRecordAll();

			// Recording this void call on a strict mock makes CloseJob the only call the delegate
			// may make.
			m_solrerexActions.CloseJob();

			ReplayAndVerify(()=>{
				// The delegate is run with a null argument, so the branch's action cannot rely on
				// that parameter.
				capturedConstraint.GetParameterObject()(null);
			});
		}
		
		[Test]
		public void MakesATaskToCloseAndDeleteAnOpenJob() {
			var jobDefinition		= Mocks.CreateMock<IJobDefinition>();
			var task				= Mocks.CreateMock<IJobLoadTask>();
			var capturedConstraint	= new CaptureConstraint<GenericLongTask.GenericLongTaskDelegate>();

			Expect.Call(jobDefinition.IsOpenJobRequest	()).Return(false);
			Expect.Call(jobDefinition.IsCloseJobRequest	()).Return(true );
			Expect.Call(jobDefinition.IsSaveOnClose		()).Return(false );

			Expect.Call(m_jobLoadTaskFactory.Create(null, null))
				.IgnoreArguments()
				.Constraints( Is.Matching((string text)=>text.Contains("Closing and Deleting the Current Job")),
							  capturedConstraint)
				.Return(task);

			IJobLoadTask result = null;
			ReplayAndVerify(()=>{
				result = m_target.MakeTask(jobDefinition, "the path");
				Assert.AreEqual(task, result);
			});

			Mocks.BackToRecordAll();

			m_solrerexActions.CloseAndDeleteJob();

			ReplayAndVerify(()=>{
				capturedConstraint.GetParameterObject()(null);
			});
		}
		
		[Test]
		public void MakesATaskToLoadANewJob() {
			var jobDefinition		= Mocks.CreateMock<IJobDefinition>();
			var task				= Mocks.CreateMock<IJobLoadTask>();
			var capturedConstraint	= new CaptureConstraint<GenericLongTask.GenericLongTaskDelegate>();

			Expect.Call(jobDefinition.IsOpenJobRequest	()).Return(true );
			Expect.Call(jobDefinition.IsReopen			()).Return(false);
			Expect.Call(jobDefinition.IsReorder			()).Return(false);
			

			Expect.Call(m_jobLoadTaskFactory.Create(null, null))
				.IgnoreArguments()
				.Constraints( Is.Matching((string text)=>text.Contains("Creating a New Job")),
							  capturedConstraint)
				.Return(task);

			IJobLoadTask result = null;
			ReplayAndVerify(()=>{
				result = m_target.MakeTask(jobDefinition, "the path");
				Assert.AreEqual(task, result);
			});

			Mocks.BackToRecordAll();

			// The path given to MakeTask must reach LoadNewJob unchanged when the delegate runs.
			m_solrerexActions.LoadNewJob(jobDefinition, "the path");

			ReplayAndVerify(()=>{
				capturedConstraint.GetParameterObject()(null);
			});
		}

		[Test]
		public void MakesATaskToLoadANewJobWhenAttemptToLoadExistingJobButJobDoesNotExist() {
			var jobDefinition		= Mocks.CreateMock<IJobDefinition>();
			var task				= Mocks.CreateMock<IJobLoadTask>();
			var capturedConstraint	= new CaptureConstraint<GenericLongTask.GenericLongTaskDelegate>();

			// SetupResult lets the names be read any number of times. They are the pair passed to
			// DoesJobExist.
			SetupResult.For(jobDefinition.GetProjectName()).Return("proj name");
			SetupResult.For(jobDefinition.GetJobName()).Return("job name");
			Expect.Call(jobDefinition.IsOpenJobRequest	()).Return(true );
			// IsReorder is not expected, so the reopen branch must be decided without querying it.
			Expect.Call(jobDefinition.IsReopen			()).Return(true);
			Expect.Call(m_jobManager.DoesJobExist("proj name", "job name")).Return(false);

			Expect.Call(m_jobLoadTaskFactory.Create(null, null))
				.IgnoreArguments()
				.Constraints( Is.Matching((string text)=>text.Contains("Creating a New Job")),
							  capturedConstraint)
				.Return(task);

			IJobLoadTask result = null;
			ReplayAndVerify(()=>{
				result = m_target.MakeTask(jobDefinition, "the path");
				Assert.AreEqual(task, result);
			});

			Mocks.BackToRecordAll();

			m_solrerexActions.LoadNewJob(jobDefinition, "the path");

			ReplayAndVerify(()=>{
				capturedConstraint.GetParameterObject()(null);
			});
		}

		[Test]
		public void MakesATaskToReOpenAnExistingJob() {
			var jobDefinition		= Mocks.CreateMock<IJobDefinition>();
			var task				= Mocks.CreateMock<IJobLoadTask>();
			var capturedConstraint	= new CaptureConstraint<GenericLongTask.GenericLongTaskDelegate>();

			SetupResult.For(jobDefinition.GetProjectName()).Return("proj name");
			SetupResult.For(jobDefinition.GetJobName()).Return("job name");
			Expect.Call(jobDefinition.IsOpenJobRequest	()).Return(true );
			Expect.Call(jobDefinition.IsReopen			()).Return(true);
			Expect.Call(m_jobManager.DoesJobExist("proj name", "job name")).Return(true);
			
			Expect.Call(m_jobLoadTaskFactory.Create(null, null))
				.IgnoreArguments()
				.Constraints( Is.Matching((string text)=>text.Contains("Loading an Existing Job")),
							  capturedConstraint)
				.Return(task);

			IJobLoadTask result = null;
			ReplayAndVerify(()=>{
				result = m_target.MakeTask(jobDefinition, "the path");
				Assert.AreEqual(task, result);
			});

			Mocks.BackToRecordAll();

			m_solrerexActions.OpenJob(jobDefinition);

			ReplayAndVerify(()=>{
				capturedConstraint.GetParameterObject()(null);
			});
		}

		[Test]
		public void MakesATaskToReorderAnExistingJob() {
			var jobDefinition		= Mocks.CreateMock<IJobDefinition>();
			var task				= Mocks.CreateMock<IJobLoadTask>();
			var capturedConstraint	= new CaptureConstraint<GenericLongTask.GenericLongTaskDelegate>();
			SetupResult.For(jobDefinition.GetProjectNameToRunAgain()).Return("proj name");
			SetupResult.For(jobDefinition.GetJobNameToRunAgain()).Return("job name");
			Expect.Call(jobDefinition.IsOpenJobRequest	()).Return(true );
			Expect.Call(jobDefinition.IsReopen			()).Return(false);
			Expect.Call(jobDefinition.IsReorder			()).Return(true);

			Expect.Call(m_jobManager.DoesJobExist("proj name", "job name")).Return(true);
			
			Expect.Call(m_jobLoadTaskFactory.Create(null, null))
				.IgnoreArguments()
				.Constraints( Is.Matching((string text)=>text.Contains("Re-Ordering an Existing Job")),
							  capturedConstraint)
				.Return(task);

			IJobLoadTask result = null;
			ReplayAndVerify(()=>{
				result = m_target.MakeTask(jobDefinition, "the path");
				Assert.AreEqual(task, result);
			});

			Mocks.BackToRecordAll();

			// LoadRunAgainJob is given only the definition, not the path.
			m_solrerexActions.LoadRunAgainJob(jobDefinition);

			ReplayAndVerify(()=>{
				capturedConstraint.GetParameterObject()(null);
			});
		}

		[Test]
		public void MakesATaskToLoadANewJobWhenAttemptToReorderJobThatDoesNotExist() {
			var jobDefinition		= Mocks.CreateMock<IJobDefinition>();
			var task				= Mocks.CreateMock<IJobLoadTask>();
			var capturedConstraint	= new CaptureConstraint<GenericLongTask.GenericLongTaskDelegate>();
			SetupResult.For(jobDefinition.GetProjectNameToRunAgain()).Return("proj name");
			SetupResult.For(jobDefinition.GetJobNameToRunAgain()).Return("job name");
			Expect.Call(jobDefinition.IsOpenJobRequest	()).Return(true );
			Expect.Call(jobDefinition.IsReopen			()).Return(false);
			Expect.Call(jobDefinition.IsReorder			()).Return(true);

			Expect.Call(m_jobManager.DoesJobExist("proj name", "job name")).Return(false);
			
			Expect.Call(m_jobLoadTaskFactory.Create(null, null))
				.IgnoreArguments()
				.Constraints( Is.Matching((string text)=>text.Contains("Creating a New Job")),
							  capturedConstraint)
				.Return(task);

			IJobLoadTask result = null;
			ReplayAndVerify(()=>{
				result = m_target.MakeTask(jobDefinition, "the path");
				Assert.AreEqual(task, result);
			});

			Mocks.BackToRecordAll();

			m_solrerexActions.LoadNewJob(jobDefinition, "the path");

			ReplayAndVerify(()=>{
				capturedConstraint.GetParameterObject()(null);
			});
		}

		[Test]
		public void MakesATaskToInformUserOfInvalidFileIfUnknownActionRequested() {
			var jobDefinition		= Mocks.CreateMock<IJobDefinition>();
			var task				= Mocks.CreateMock<IJobLoadTask>();
			var capturedConstraint	= new CaptureConstraint<GenericLongTask.GenericLongTaskDelegate>();

			Expect.Call(jobDefinition.IsOpenJobRequest		()).Return(false);
			Expect.Call(jobDefinition.IsCloseJobRequest		()).Return(false);
			Expect.Call(m_jobLoadTaskFactory.Create(null, null))
				.IgnoreArguments()
				.Constraints( Is.Equal(""),
							  capturedConstraint)
				.Return(task);

			IJobLoadTask result = null;
			ReplayAndVerify(()=>{
				result = m_target.MakeTask(jobDefinition, "the path");
				Assert.AreEqual(task, result);
			});

			Mocks.BackToRecordAll();
			
			// The message box is expected when the delegate runs, not when the task is made.
			// LastCall attaches the text constraint to this just-recorded call.
			m_shower.PopupMessageBox(null);
			LastCall.
				Constraints( Is.Matching((string text)=>
					text.Contains(
						"Invalid Closed Loop operation requested.")));
			
			ReplayAndVerify(()=>{
				capturedConstraint.GetParameterObject()(null);
			});
		}
	}
}
