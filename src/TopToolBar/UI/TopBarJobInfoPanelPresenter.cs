/*
 * Keeps the job info panel view in step with its model. It subscribes to UpdateEvent in the
 * constructor and, on each event, copies all nine model flags to the matching view properties. It
 * never reads the view.
 */
using ATSII.TopToolBar.UI;
using AlraLio.Utility;

namespace ATSII.TopToolBar.UI
{
    public class TopBarJobInfoPanelPresenter
    {
        #region Data Members

        private readonly ITopBarJobInfoPanelModel m_model;
        private readonly ITopBarJobInfoPanelView m_view;

        #endregion

        #region Constructor

        public TopBarJobInfoPanelPresenter(ITopBarJobInfoPanelModel model, ITopBarJobInfoPanelView view)
        {
            m_model = model;
            m_view = view;
            m_model.UpdateEvent += UpdateView;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Every flag is reassigned on each update, including those that did not change. This means
        /// a single event fully refreshes the panel.
        /// </summary>
        private void UpdateView()
        {
            m_view.G7IconVisible = m_model.IsG7Job;
            m_view.IsoIconVisible = m_model.IsIsoJob;
            m_view.FrontIndicatorVisible = m_model.IsFrontIndicatorDisplayable;
            m_view.BackIndicatorVisible = m_model.IsBackIndicatorDisplayable;
            m_view.XRGALogoVisible = m_model.IsXRGAJob;
            m_view.PantoneLiveLogoVisible = m_model.IsRealPantoneLiveJob;
            m_view.NetProfilerLogoVisible = m_model.IsNetProfilerJob;
            m_view.NetProfilerExpired = m_model.IsNetProfilerExpired;
            m_view.SubstrateCompVisible = m_model.IsSubstrateComp;
        }

        #endregion
    }
}
