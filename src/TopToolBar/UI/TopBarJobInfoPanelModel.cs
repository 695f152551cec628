/*
 * Adapts the toolbar model for the job info panel. It turns both job loaded and perfecting side
 * changes into one UpdateEvent, and exposes flags that are read from the toolbar model and its
 * current job info each time they are accessed. Nothing is cached, so after an update a listener
 * sees the job and side that are current when it reads the flags. Initialize fires UpdateEvent
 * once so that a listener can fill its view before any job event arrives.
 */
using ATSII.TopToolBar.Data;
using ATSIICore.Jobs;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;

namespace ATSII.TopToolBar.UI
{
    public class TopBarJobInfoPanelModel : ITopBarJobInfoPanelModel
    {
        #region Data Members

        private readonly ToolBarTopModel m_topBarModel;

        #endregion

        #region Events

        public event GenericEventHandler UpdateEvent;

        #endregion

        #region Constructor

        public TopBarJobInfoPanelModel(ToolBarTopModel topBarModel)
        {
            m_topBarModel = topBarModel;
            // Both listeners are registered in the constructor, so events raised before
            // construction are not seen. Initialize covers the initial state.
            topBarModel.AddJobLoadedListener(PanelStatusChangedHandler);
            topBarModel.AddPerfectingListenerDelegate(OnPerfectingSideChanged);
        }

        #endregion

        #region Event Handlers

        private void PanelStatusChangedHandler()
        {
            UpdateEvent.FireEvent();
        }

        /// <summary>
        /// The flag saying whether the user initiated the switch is not used. Every side switch
        /// triggers an update.
        /// </summary>
        private void OnPerfectingSideChanged(bool bInitiatedByUser)
        {
            UpdateEvent.FireEvent();
        }

        #endregion

        #region ITopBarJobInfoPanelModel Members


        public bool IsG7Job
        {
            get { return m_topBarModel.JobInfo.CurrentSideStandardType == ATSIICore.Targets.EStandardType.kG7; }
        }

        public bool IsIsoJob
        {
            get { return m_topBarModel.JobInfo.CurrentSideStandardType == ATSIICore.Targets.EStandardType.kISOCoated; }
        }

        public bool IsSubstrateComp
        {
            get { return m_topBarModel.JobInfo.IsG7SubstrateCompJob; }
        }

        public bool IsFrontIndicatorDisplayable
        {
            get { return m_topBarModel.IsFrontIndicatorDisplayable; }
        }

        public bool IsBackIndicatorDisplayable
        {
            get { return m_topBarModel.IsBackIndicatorDisplayable; }
        }

        /// <summary>
        /// Only the eXRGA calibration space counts. Other spaces such as GTO or XRD50 give false.
        /// </summary>
        public bool IsXRGAJob
        {
            get
            {
                var type = m_topBarModel.JobInfo.GetCalibrationSpaceType();
                return type == ECalSpaceType.eXRGA;
            }
        }

        public bool IsRealPantoneLiveJob
        {
            get { return m_topBarModel.IsRealPantoneLiveJob; }
        }

        public bool IsNetProfilerJob
        {
            get { return m_topBarModel.IsNetProfilerJob; }
        }

        public bool IsNetProfilerExpired
        {
            get { return m_topBarModel.IsNetProfilerExpired; }
        }

        public void Initialize()
        {
            PanelStatusChangedHandler();
        }

        #endregion


    }
}
