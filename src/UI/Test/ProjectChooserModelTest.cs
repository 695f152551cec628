/*
 * Tests ProjectChooserModel against NMock dynamic mocks of JobList and
 * IProjectAndJobNameValidator. Each test registers the calls it expects on a mock, then drives the
 * model. Project lists and name validation must pass straight through to the mocks. Setting
 * SelectedProjectName must resolve the name against the current project list. TearDown verifies
 * both mocks, so an expected call the model never made fails the test.
 */
using ATSIICore.JobList;
using NUnit.Framework;
using NMock;

namespace ATSII.UI.Test
{
	[TestFixture]
	public class ProjectChooserModelTest
	{
		DynamicMock m_jobListMock;
		DynamicMock m_projectAndJobNameValidatorMock;
		ProjectChooserModel target;

		[SetUp]
		public void SetUp()
		{
			m_jobListMock = new DynamicMock(typeof(JobList));
			m_projectAndJobNameValidatorMock = new DynamicMock(typeof(IProjectAndJobNameValidator));
			// The model is rebuilt for every test around fresh mocks, so expectations from one
			// test never carry into another.
			target = new ProjectChooserModel((JobList)m_jobListMock.MockInstance, (IProjectAndJobNameValidator)m_projectAndJobNameValidatorMock.MockInstance);
		}

		[TearDown]
		public void TearDown()
		{
			// Verify fails when a registered expectation, such as a CurrentProjects lookup, was
			// not consumed by the model.
			m_jobListMock.Verify();
			m_projectAndJobNameValidatorMock.Verify();
		}

		[Test]
		public void test_CurrentProjects()
		{
			string[] retValue = new string[] { "One", "Two" };
			m_jobListMock.ExpectAndReturn("CurrentProjects", retValue);
			Assert.AreEqual(retValue, target.CurrentProjects);
		}

		[Test]
		public void test_GetNameFailsValidation()
		{
			string nameToUse = "Project";
			// The arguments are the method name, the return value, then the expected argument, so
			// the model must forward nameToUse unchanged.
			m_projectAndJobNameValidatorMock.ExpectAndReturn
				("GetNameFailsValidation", true, nameToUse);
			Assert.IsTrue(target.GetNameFailsValidation(nameToUse));
		}

		[Test]
		public void test_SelectedProjectName_NotInList()
		{
			string[] projects = new string[] { "One", "Two" };
			// The setter must query CurrentProjects; "Three" matches no entry, so the name is kept
			// exactly as given.
			m_jobListMock.ExpectAndReturn("CurrentProjects", projects);
			target.SelectedProjectName = "Three";
			Assert.AreEqual("Three", target.SelectedProjectName);
		}

		[Test]
		public void test_SelectedProjectName_FoundExactMatch()
		{
			string[] projects = new string[] { "One", "Two" };
			m_jobListMock.ExpectAndReturn("CurrentProjects", projects);
			target.SelectedProjectName = "One";
			Assert.AreEqual("One", target.SelectedProjectName);
		}

		[Test]
		public void test_SelectedProjectName_FoundExactMatch_WithCaseChangeAbove()
		{
			// "ONE" comes before "One" here, so an exact match has to win over an earlier
			// case-insensitive one.
			string[] projects = new string[] { "ONE", "One", "Two" };
			m_jobListMock.ExpectAndReturn("CurrentProjects", projects);
			target.SelectedProjectName = "One";
			Assert.AreEqual("One", target.SelectedProjectName);
		}

		[Test]
		public void test_SelectedProjectName_FoundCaseChangedMatch()
		{
			string[] projects = new string[] { "ONE", "One", "Two" };
			m_jobListMock.ExpectAndReturn("CurrentProjects", projects);
			target.SelectedProjectName = "TWO";
			Assert.AreEqual("Two", target.SelectedProjectName);
		}

		[Test]
		public void test_SelectedProjectName_Found2CaseChangedMatch_NoExact()
		{
			// No entry equals "ONE" exactly, so the first case-insensitive match in list order,
			// "one", is what the setter stores.
			string[] projects = new string[] { "one", "One", "OnE" };
			m_jobListMock.ExpectAndReturn("CurrentProjects", projects);
			target.SelectedProjectName = "ONE";
			Assert.AreEqual("one", target.SelectedProjectName);
		}

		[Test]
		public void test_NewText()
		{
			Assert.AreEqual("Enter Project Name", target.NewText);
		}

    }
}
