/*
 * Before each scan, switches the static ATSIIScanLogger to a new file named
 * LogFile_<side>_<sheet>.log, for example LogFile_Back_004.log for sheet 4 on the back side.
 * LogFileNamer places it in the project-job folder or the base directory.
 */
using AlraLio.Utility.Logging;

namespace ATSII.Logger
{
    public class LoggingLogPreparer : ILogPreparer
    {
        #region ILogPreparer Members

        public void PrepareForScan(LogFileNamer logFileNamer, 
            string strProjectName, 
            string strJobName, 
            int iSheetNumber,
            bool bSheetSide)
        {
            ATSIIScanLogger.SetCurrentFileName(logFileNamer.CreateValidLogFileName(strProjectName, strJobName,
                                                                            iSheetNumber,
                                                                            bSheetSide,
                                                                            "LogFile",
                                                                            "log"));
        }

        #endregion
    }
}
