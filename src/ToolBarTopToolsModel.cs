/*
 * Holds two flags for the job info button: an enabled flag set by the toolbar controller and an
 * allowed flag that starts false when closed loop is on. Setting either flag fires
 * JobInfoButtonEnabledChange, even when its value does not change.
 */
using AlraLio.Utility;
using AlraLio.Utility.Application;
using AlraLio.Utility.Logging;

namespace ATSII
{
    public class ToolBarTopToolsModel: IToolBarTopToolsModel
    {
        private bool m_bJobInfoButtonEnabled = true;
        private bool m_bJobInfoButtonAllowed = true;

        public ToolBarTopToolsModel(bool isClosedLoopEnabled)
        {
            m_bJobInfoButtonAllowed = !isClosedLoopEnabled;
        }
        public bool JobInfoButtonEnabled
        {
            // Both flags must be set. With closed loop on, allowed is false, so setting enabled to
            // true still reads back false.
            get { return m_bJobInfoButtonEnabled && m_bJobInfoButtonAllowed; }
            set
            {
                m_bJobInfoButtonEnabled = value;
                GenericEventHandlerHelper.FireEvent(JobInfoButtonEnabledChange);
            }
        }
        public bool JobInfoButtonAllowed
        {
            get { return m_bJobInfoButtonAllowed; }
            set
            {
                m_bJobInfoButtonAllowed = value;
                GenericEventHandlerHelper.FireEvent(JobInfoButtonEnabledChange);
            }
        }
        public event GenericEventHandler JobInfoButtonEnabledChange;
        public void SubscribeToJobInfoButtonEnabledChange(GenericEventHandler handler)
        {
            JobInfoButtonEnabledChange += handler;
        }
    }
}
