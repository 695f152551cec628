/*
 * Before each scan, when the prefix output wants a scan file, hands it a path prefix instead of a
 * full file name.
 */
using ATSIICore.Util;

namespace ATSII.Logger
{
    public class ScanPrefixDataLogPreparer : ILogPreparer
    {
        private IScanFilePrefixOutput m_scanFilePrefixOutput;

        public ScanPrefixDataLogPreparer(IScanFilePrefixOutput scanFilePrefixOutput)
        {
            m_scanFilePrefixOutput = scanFilePrefixOutput;
        }

        #region ILogPreparer Members

        public void PrepareForScan(LogFileNamer logFileNamer, 
            string strProjectName, 
            string strJobName, 
            int iSheetNumber,
            bool bSheetSide)
        {
            if (m_scanFilePrefixOutput.ShouldCreateScanFile())
            {
                // A null extension leaves out the dot and a trailing underscore is appended, so
                // sheet 3 on the front gives a path ending in ScanFile_Front_003_.
                m_scanFilePrefixOutput.SetScanFilePrefixOutputSpec(logFileNamer.CreateValidLogFileName(strProjectName, strJobName,
                                                                                     iSheetNumber, bSheetSide,
                                                                                     "ScanFile", null) + "_");
            }
        }

        #endregion
    }
}
