/*
 * Receives sheet lengths from pattern recognition, keeps the first length after each job load,
 * writes it to the job sheet info and raises eUpdateSheetLengthInDBHandler. Call SetReceiverParam,
 * NewJobLoaded and attach a handler before lengths arrive: the stored length starts at 0, which is
 * rejected, and invoking an event with no handler throws, which UserListener only logs.
 */
using ATSIICore;
using ATSIICore.Jobs;

using PressToolMessaging;

using AlraLio.Utility.Logging;
using AlraLio.XdsIII;

namespace ATSII
{
    public class ReceiverSheetLength
    {
        public ReceiverSheetLength(MessagingUtility messagingUtility)
        {
            m_messagingUtility = messagingUtility;
        }

        public void SetReceiverParam(IJobSheetLength jobSheetInfo)
        {
            m_JobSheetInfo = jobSheetInfo;
        }
        
        /// <summary>
        /// Resets the stored length to -1, so the next received length is kept for the new job.
        /// </summary>
        public void NewJobLoaded()
        {
            m_adjustedSheetLength = -1;
        }

        public virtual event UpdateSheetLengthInDBHandler eUpdateSheetLengthInDBHandler;

        public void UserListener(AlraLio.XdsIII.UserEvent userEvent)
        {
            try
            {
                if (userEvent.Id == (uint)(PressToolAppMessages.W_PTAPP_SHEET_LENGTH_AVAIL))
                {
                    ReceiveSheetLength(((EventByteData)userEvent).Data);
                }
            }
            catch (System.Exception e)
            {
                ATSIIScanLogger.LogException("Received Exception while decoding SheetLength from Pattern Recognition", e);
            }
        }

        /// <summary>
        /// Returns the first length seen since NewJobLoaded and ignores the new value. For example,
        /// receiving 720 and then 725 gives 720 both times; a first value of -5 stays stored, so
        /// every later length is rejected until the next job load.
        /// </summary>
        private double GetAdjustedSheetLength(double measuredSheetLength)
        {
            if (m_adjustedSheetLength == -1)
            {
                m_adjustedSheetLength = measuredSheetLength;
            }
            return m_adjustedSheetLength;
        }

        protected void ReceiveSheetLength(byte[] bytes)
        {
            double sheetLength;
            try
            {
                sheetLength = m_messagingUtility.GetDouble(bytes);
                sheetLength = GetAdjustedSheetLength(sheetLength);
            }
            catch (System.Exception e)
            {
                ATSIIScanLogger.LogException(e);
                return;
            }
    
            // A zero or negative result is logged and dropped without changing the job or raising
            // the event.
            if (sheetLength <= 0)
            {
                ATSIIScanLogger.LogWarning("Received a an invalid sheet length.  Received sheet length:  " + sheetLength);
                return;
            }

            ATSIIScanLogger.LogEvent("Received Sheet Length of '" + sheetLength + "' from Pattern Recognition");
            m_JobSheetInfo.SetSheetLength(sheetLength);
            eUpdateSheetLengthInDBHandler.Invoke(sheetLength);
            return;
        }

        public delegate void UpdateSheetLengthInDBHandler(double dSheetLength);

        private double m_adjustedSheetLength;


        private MessagingUtility m_messagingUtility;

        #region Member Variables

        protected IJobSheetLength m_JobSheetInfo;
        #endregion
    }
}
