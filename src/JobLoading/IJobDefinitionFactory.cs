/*
 * Creates a job definition from a dictionary of named values.
 */
using System.Collections.Generic;

namespace ATSII.JobLoading
{
	public interface IJobDefinitionFactory
	{
		IJobDefinition CreateJobDefinition(Dictionary<string, object> definition);
	}
}
