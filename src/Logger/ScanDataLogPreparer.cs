/*
 * Before each scan, and only when the scan file output asks for a scan file, sets that output's
 * path to a CSV named ScanFile_<side>_<sheet>.csv. Setting the path is retried, and failures end
 * in a logged warning instead of an exception.
 */
using ATSIICore.Util;
using AlraLio.Utility.Logging;
using System.Threading;

namespace ATSII.Logger
{
    public class ScanDataLogPreparer : ILogPreparer
    {
        private readonly IScanFileOutput _scanFileOutput;
        private readonly ATSIIScanLoggerInstance _logger;

        public ScanDataLogPreparer(IScanFileOutput scanFileOutput) : this(scanFileOutput, new ATSIIScanLoggerInstance())
        {
        }

        public ScanDataLogPreparer(IScanFileOutput scanFileOutput, ATSIIScanLoggerInstance logger)
        {
            _scanFileOutput = scanFileOutput;
            _logger = logger;
        }

        #region ILogPreparer Members

        /// <summary>
        /// Virtual, so a derived class can replace the whole step, including the
        /// ShouldCreateScanFile check.
        /// </summary>
        public virtual void PrepareForScan(LogFileNamer logFileNamer,
            string strProjectName,
            string strJobName,
            int iSheetNumber,
            bool bSheetSide)
        {
            // When no scan file is wanted, nothing is named or changed and no warning is logged.
            if (_scanFileOutput.ShouldCreateScanFile())
            {
                var logFileName = logFileNamer.CreateValidLogFileName(strProjectName, strJobName,
                                                                   iSheetNumber,
                                                                   bSheetSide,
                                                                   "ScanFile",
                                                                   "csv");
                var iRetryCount = 0;
                // One attempt plus up to five retries, 500 ms apart; TrySetScanFileOutputSpec
                // turns any exception into false.
                while (!TrySetScanFileOutputSpec(logFileName) && iRetryCount < 5)
                {
                    Thread.Sleep(500);
                    iRetryCount++;
                }

                if(iRetryCount >= 5)
                {
                    _logger.LogWarning(string.Format("Unable to update the Scan Log File spec in ATSIIInst.ini file to the file path[{0}]", logFileName)); 
                }
            }
        }

        private bool TrySetScanFileOutputSpec(string fileSpec)
        {
            try
            {
                _scanFileOutput.SetScanFileOutputSpec(fileSpec);
                return true;
            }
            catch
            {
                    return false;
                }
            }
        #endregion
    }
}
