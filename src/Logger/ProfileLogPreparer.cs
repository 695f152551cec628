/*
 * Before each scan, gives the profile log output a CSV path built with sheet number -1. The name
 * therefore carries only the side, such as ProfileLog_Front.csv, and stays the same for every
 * sheet of that side in a job.
 */
using ATSIICore.Util;

namespace ATSII.Logger
{
    public class ProfileLogPreparer : ILogPreparer
    {
        private IProfileLogFileOutput m_profileLogFileOutput;

        public ProfileLogPreparer(IProfileLogFileOutput profileLogFileOutput)
        {
            m_profileLogFileOutput = profileLogFileOutput;
        }

        #region ILogPreparer Members

        public void PrepareForScan(LogFileNamer logFileNamer, 
            string strProjectName, 
            string strJobName, 
            int iSheetNumber,
            bool bSheetSide)
        {
            m_profileLogFileOutput.SetProfileLogFileOutputSpec(logFileNamer.CreateValidLogFileName(strProjectName, strJobName, -1, bSheetSide, "ProfileLog", "csv"));
        }
        #endregion
    }
}
