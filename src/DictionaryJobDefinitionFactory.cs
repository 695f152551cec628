/*
 * Creates job definitions by wrapping each given dictionary in a new DictionaryJobDefinition.
 */
using System.Collections.Generic;
using ATSII.JobLoading;

namespace ATSII
{
    public class DictionaryJobDefinitionFactory : IJobDefinitionFactory
    {
        public IJobDefinition CreateJobDefinition(Dictionary<string, object> definition)
        {
            return new DictionaryJobDefinition(definition);
        }
    }
}
