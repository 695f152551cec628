/*
 * Parses a JDF job from a path given without its extension. It tries the path with ".xml" first
 * and then with ".jdf". If both fail, it throws a JDFException with a localized message.
 */
using AlraLio.JDF;

namespace ATSII.JobLoading
{
    public class JDFJobParser
    {
        private const string JDF_EXTENSION = ".jdf";
        private const string XML_EXTENSION = ".xml";

        public virtual JDFDocEx ParseJDFJob(string strJDFFileName)
        {
            JDFDocEx jdf = new JDFDocEx();
            if (!ParseJDFFile(strJDFFileName, ref jdf))
            {
				throw new JDFException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Error parsing JDF File"));
            }
            return jdf;
        }

        /// <summary>
        /// A parse that returns false and one that throws are treated the same, so the ".jdf"
        /// attempt runs after either. The result is true when either attempt parses.
        /// </summary>
        private bool ParseJDFFile(string strJDFFile, ref JDFDocEx jdf)
        {
            bool bParsed;
            try
            {
                bParsed = jdf.Parse(strJDFFile + XML_EXTENSION, true);
            }
            catch
            {
                bParsed = false;
            }
            if (bParsed == false)
            {
                try
                {
                    return jdf.Parse(strJDFFile + JDF_EXTENSION, true);
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }
    }
}
