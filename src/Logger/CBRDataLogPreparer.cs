/*
 * Before each scan, tells the CBR log file output which CSV path to write to, and retries for a
 * while if the output rejects it. The path is built by LogFileNamer with the prefix CBRLog and the
 * extension csv. Failures never reach the caller; they end in a logged warning.
 */
using System;
using System.Threading;
using ATSIICore.Util;
using AlraLio.Utility.Logging;

namespace ATSII.Logger
{
    public class CBRDataLogPreparer : ILogPreparer
    {
        private readonly ICBRLogFileOutput _cbrLogFileOutput;
        private readonly ATSIIScanLoggerInstance _logger;
        
        public CBRDataLogPreparer(ICBRLogFileOutput cbrLogFileOutput)
            : this(cbrLogFileOutput, new ATSIIScanLoggerInstance())
        {
        }

       /// <summary>
       /// Rejects a null output with ArgumentNullException; the logger is stored as passed.
       /// </summary>
       internal CBRDataLogPreparer(ICBRLogFileOutput cbrLogFileOutput, ATSIIScanLoggerInstance logger)
        {
            if (cbrLogFileOutput == null)
                throw new ArgumentNullException("cbrLogFileOutput");

            _cbrLogFileOutput = cbrLogFileOutput;
            _logger = logger;
        }

        #region ILogPreparer Members

        public void PrepareForScan(LogFileNamer logFileNamer, 
            string strProjectName, 
            string strJobName, 
            int iSheetNumber,
            bool bSheetSide)
        {
            var logFileName = logFileNamer.CreateValidLogFileName(strProjectName, strJobName,
                                                                   iSheetNumber,
                                                                   bSheetSide,
                                                                   "CBRLog",
                                                                   "csv");
            var iRetryCount = 0;
            // The setter is tried once and then retried up to five times with 500 ms pauses, so
            // there are at most six attempts and about 2.5 seconds of waiting.
            while (!SetCBRLogFileOutputSpec(logFileName) && iRetryCount < 5)
            {
                Thread.Sleep(500);
                iRetryCount++;
            }

            if (iRetryCount >= 5)
            {
                _logger.LogWarning(string.Format("Unable to update the CBR Log File spec in ATSIIInst.ini file to the file path[{0}]", logFileName));   
            }
        }

        /// <summary>
        /// Turns any exception from the output into false so the retry loop can keep going.
        /// </summary>
        private bool SetCBRLogFileOutputSpec(string fileSpec)
        {
            try
            {
                _cbrLogFileOutput.SetCBRLogFileOutputSpec(fileSpec);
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
