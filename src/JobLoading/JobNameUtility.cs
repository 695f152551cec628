/*
 * Turns a job name into a valid file name and then cuts it to at most 20 characters.
 */
using AlraLio.Utility.FileIO;

namespace ATSII.JobLoading
{
    public class JobNameUtility : IJobNameUtility
    {
        private readonly int m_maxNameLength;

        public JobNameUtility()
        {
            m_maxNameLength = 20;
        }

        public string FormatJobName(string strJobName)
        {
            return Truncate(File.ConvertToValidFilename(strJobName));
        }

        /// <summary>
        /// Cutting happens after conversion, so the limit applies to the converted name; for
        /// example, a 25-character result keeps its first 20.
        /// </summary>
        private string Truncate(string strJobName)
        {
            if (strJobName.Length > m_maxNameLength)
            {
                return strJobName.Substring(0, m_maxNameLength);
            }
            return strJobName;
        }
    }
}
