/*
 * Before each scan, points five file name updaters at newly built log file names. Each name comes
 * from LogFileNamer.CreateValidLogFileName, using the scan's project, job, sheet number and side
 * plus a prefix and extension for each file. The updates run in a fixed order and nothing is
 * caught here. If one throws, the later updaters keep their old names, and LogUpdater retries the
 * whole method, which updates the earlier ones again.
 */
using ATSIICore.Util;
using ATSII.Measurement;

namespace ATSII.Logger
{
    public class BinaryDataLogPreparer : ILogPreparer
    {
        /// <summary>
        /// The same updaters are kept for the object's lifetime and receive one new name each per
        /// scan.
        /// </summary>
        private IFileNameUpdater m_measureFileNameUpdater;
        private IFileNameUpdater m_xyFileNameUpdater;
        private IFileNameUpdater m_profileFileNameUpdater;
        private IFileNameUpdater m_measureResultFileNameUpdater;
        private IFileNameUpdater m_measureInputFileNameUpdater;
        private Instrument4400 m_instrument4400;

        /// <summary>
        /// Arguments are stored as given; the position of each updater parameter decides which file
        /// name it receives in PrepareForScan.
        /// </summary>
        public BinaryDataLogPreparer(IFileNameUpdater measureFileNameUpdater,
            IFileNameUpdater xyFileNameUpdater,
            IFileNameUpdater profileFileNameUpdater,
            IFileNameUpdater measureResultFileNameUpdater,
            IFileNameUpdater measurementInputNameUpdater,
            Instrument4400 instrument4400)
        {
            m_measureFileNameUpdater = measureFileNameUpdater;
            m_xyFileNameUpdater = xyFileNameUpdater;
            m_profileFileNameUpdater = profileFileNameUpdater;
            m_measureResultFileNameUpdater = measureResultFileNameUpdater;
            m_measureInputFileNameUpdater = measurementInputNameUpdater;
            m_instrument4400 = instrument4400;
        }

        #region ILogPreparer Members

        public void PrepareForScan(LogFileNamer logFileNamer, 
            string strProjectName, 
            string strJobName, 
            int iSheetNumber,
            bool bSheetSide)
        {
            // For project "My Proj", job "Job 1", sheet 7 and the front side, this name ends in
            // Measurement_Front_007.805A inside the My_Proj-Job_1 subfolder.
            m_measureFileNameUpdater.UpdateFileName(logFileNamer.CreateValidLogFileName(strProjectName, strJobName,
                                                                                        iSheetNumber,
                                                                                        bSheetSide,
                                                                                        "Measurement",
                                                                                        "805A"));

            m_xyFileNameUpdater.UpdateFileName(logFileNamer.CreateValidLogFileName(strProjectName, strJobName, iSheetNumber,
                                                                                    bSheetSide,
                                                                                    "XY_Measurement",
                                                                                    "805B"));

            // Sheet number -1 drops the sheet part, so every sheet of one side maps to the same
            // profile name, for example Profile_Front.805C.
            m_profileFileNameUpdater.UpdateFileName(logFileNamer.CreateValidLogFileName(strProjectName, strJobName,
                                                                                            -1,
                                                                                            bSheetSide,
                                                                                            "Profile",
                                                                                            "805C"));

            m_measureResultFileNameUpdater.UpdateFileName(logFileNamer.CreateValidLogFileName(strProjectName, strJobName,
                                                                                            iSheetNumber,
                                                                                            bSheetSide,
                                                                                            "MeasurementResult",
                                                                                            "result"));

            m_measureInputFileNameUpdater.UpdateFileName(logFileNamer.CreateValidLogFileName(strProjectName, strJobName,
                                                                                    iSheetNumber,
                                                                                    bSheetSide,
                                                                                    "MeasurementInput",
                                                                                    "input"));
        }

        #endregion
    }
}
