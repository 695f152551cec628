/*
 * Builds the project and the press for a job definition, taking a default press name, and updates
 * the project's inks from both.
 */
using JobData;
using PressInterface;

namespace ATSII.JobLoading
{
	public interface IJobCustomizer
	{
		Project LoadProject(IJobDefinition jobDefinition);
		Press LoadPress(IJobDefinition jobDefinition, string strDefaultPressName);
		void UpdateProjectInks(Project project, Press press, IJobDefinition jobDefinition);
	}
}
