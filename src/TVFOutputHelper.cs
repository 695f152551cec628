/*
 * Writes a TVF file for the front side and, on a perfecting press, for the back side too, but only
 * when the ini reader reports TVF after scan as on. When a side is not the one currently loaded,
 * the job container loads it, the handler writes it, and the original side is loaded again
 * afterwards.
 */
using ATSIICore;
using AlraLio.Utility.Logging;

namespace ATSII
{
    /// <summary>
    /// Generates TVF file for both sides, takes care of press mode
    /// </summary>
    public class TVFOutputHelper
    {
        private JobContainer m_jobContainer;
        private ATS2IniFileReader m_ats2IniFileReader;
        public TVFOutputHelper(JobContainer jobContainer, ATS2IniFileReader ats2IniFileReader)
        {
            m_jobContainer = jobContainer;
            m_ats2IniFileReader = ats2IniFileReader;
        }

        public virtual void HandleTVFBothSides()
        {
            if (!m_ats2IniFileReader.GetIsTVFOnAfterScan())
            {
                return;
            }
            ATSIICore.OutputGenerator.TVFFileHandler tvfFileHandler = m_jobContainer.GetTVFFileHandler();

            // front
            HandleTVFSide(tvfFileHandler, true);

            // back
            if (m_jobContainer.IsPerfecting())
            {
                HandleTVFSide(tvfFileHandler, false);
            }
        }

        /// <summary>
        /// bSideToWrite is true for the front. If it matches the loaded side, the handler writes at
        /// once. Otherwise the order must be switch, write, switch back: with the back loaded,
        /// writing the front loads the front, writes it, then reloads the back.
        /// </summary>
        private void HandleTVFSide(ATSIICore.OutputGenerator.TVFFileHandler tvfFileHandler, bool bSideToWrite)
        {
            bool currSheetSide = m_jobContainer.IsSheetFront();

            if (currSheetSide == bSideToWrite)
            {
                tvfFileHandler.Handle(ATSIICore.OutputGenerator.ETVFStartActivity.etsaMeasurement, bSideToWrite);
                return;
            }
            else // currSide != bSideToWrite
            {
                m_jobContainer.LoadSideOfPerfectingPress(bSideToWrite, false);
                tvfFileHandler.Handle(ATSIICore.OutputGenerator.ETVFStartActivity.etsaMeasurement, bSideToWrite);
                // restore current side
                m_jobContainer.LoadSideOfPerfectingPress(currSheetSide, true);

                return;
            }
        }
    }
}
