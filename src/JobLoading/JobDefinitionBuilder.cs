/*
 * Builds a job definition from an INI file path. It loads the file through the retry attempter,
 * splitting the path into directory and file name and reading with the system default encoding. It
 * then parses the loaded file and passes the result to the definition factory.
 */
using AlraLio.Utility.IniFile;

namespace ATSII.JobLoading
{
    public class JobDefinitionBuilder : IJobDefinitionBuilder
    {
        private readonly IRetryAttempter m_retryAttempter;
        private readonly INIFileFactory m_iniFileFactory;
        private readonly IJobDefinitionFactory m_jobDefinitionFactory;
        private readonly IJobDefinitionParser m_jobDefinitionParser;

        public JobDefinitionBuilder(IRetryAttempter retryAttempter, INIFileFactory iniFileFactory, IJobDefinitionFactory jobDefinitionFactory, IJobDefinitionParser jobDefinitionParser)
        {
            m_retryAttempter = retryAttempter;
            m_iniFileFactory = iniFileFactory;
            m_jobDefinitionFactory = jobDefinitionFactory;
            m_jobDefinitionParser = jobDefinitionParser;
        }

        public IJobDefinition BuildJobDefinition(string fullPath)
        {
            // Only the file load is inside the lambda given to Retry, so a failure in parsing or
            // in creating the definition is not retried.
            IINIFile jobDefinitionFile = m_retryAttempter.Retry(fullPath, () => m_iniFileFactory.CreateLoadedINIFile(System.IO.Path.GetDirectoryName(fullPath), System.IO.Path.GetFileName(fullPath), System.Text.Encoding.Default));
            return m_jobDefinitionFactory.CreateJobDefinition(m_jobDefinitionParser.Parse(jobDefinitionFile));
        }

    }

}
