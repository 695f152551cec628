/*
 * Runs every registered log preparer before a scan, in array order, with the shared LogFileNamer.
 * A preparer that throws is retried. One that keeps failing is logged as a warning and left
 * behind, so the remaining preparers still run.
 */
using System.Threading;
using ATSIICore.Util;
using AlraLio.Utility.Logging;

namespace ATSII.Logger
{
    public class LogUpdater
    {
        private readonly LogFileNamer _logFileNamer;
        private readonly ILogPreparer[] _logPreparers;
        private readonly ATSIIScanLoggerInstance _logger;

        /// <summary>
        /// params lets callers list the preparers directly; warnings go to a new
        /// ATSIIScanLoggerInstance.
        /// </summary>
        public LogUpdater(LogFileNamer logFileNamer, params ILogPreparer[] logPreparers)
            :this(logFileNamer, logPreparers, new ATSIIScanLoggerInstance())
        {
        }
        
        public LogUpdater(LogFileNamer logFileNamer, ILogPreparer[] logPreparers, ATSIIScanLoggerInstance logger)
        {
            _logFileNamer = logFileNamer;
            _logPreparers = logPreparers;
            _logger = logger;
        }

        public virtual void UpdateForScan(string strProjectName, string strJobName, int iSheetNumber,
            bool bSheetSide)
        {
            for (var i = 0; i < _logPreparers.Length; i++)
            {
                var iRetryCount = 0;
                // Each preparer gets up to six attempts with 500 ms between them;
                // TryPrepareForScan swallows any exception.
                while (!TryPrepareForScan(_logPreparers[i], strProjectName, strJobName, iSheetNumber, bSheetSide) && iRetryCount < 5)
                {
                    iRetryCount++;
                    Thread.Sleep(500);
                }

                if (iRetryCount >= 5)
                {
                    // The preparer is formatted through its ToString, which by default is its type
                    // name.
                    _logger.LogWarning(string.Format("Unable to update log file preparer[{0}]", _logPreparers[i]));
                }
            }
        }

        private bool TryPrepareForScan(ILogPreparer logPreparer, string projectName, string jobName, int sheetNumber, bool sheetSide)
        {
            try
            {
                logPreparer.PrepareForScan(_logFileNamer, projectName, jobName, sheetNumber, sheetSide);
                return true;
            }
            catch
            {
                return false;
            }
        }

    }
}
