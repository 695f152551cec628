namespace ATSII.PELTETIX
{
    /// <summary>
    /// Shows the closed loop waiting message while the closed loop is active and the logo is
    /// visible, and allows the job info button only while the closed loop is inactive.
    /// </summary>
    public class ClosedLoopPresenter
    {
        private readonly ISolrerexClosedLoopManager m_model;
        private readonly IClosedLoopView m_view;

        public ClosedLoopPresenter(ISolrerexClosedLoopManager model, IClosedLoopView view)
        {
            m_model = model;
            m_view = view;

            m_view.LogoVisibilityChanged += OnViewLogoVisibilityChanged;
            m_model.ClosedLoopStatusChange += OnModelClosedLoopStatusChange;
        }

        private void OnViewLogoVisibilityChanged()
        {
            bool logoVisible = m_view.LogoVisible;
            m_view.ClosedLoopWaitingMessageVisibile = logoVisible && m_model.ClosedLoopActive;
        }

        /// <summary>
        /// Both values are read whatever the first one is.
        /// </summary>
        private void OnModelClosedLoopStatusChange()
        {
            bool closedLoopActive = m_model.ClosedLoopActive;
            bool logoVisible = m_view.LogoVisible;
            m_view.ClosedLoopWaitingMessageVisibile = closedLoopActive && logoVisible;
            m_view.JobInfoButtonAllowed = !closedLoopActive;
        }
    }
}
