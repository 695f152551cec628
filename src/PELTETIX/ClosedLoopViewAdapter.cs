/*
 * Adapts two UI parts to IClosedLoopView: the logo state and the waiting message go to the main
 * form, the job info permission goes to the top toolbar model, and the form's logo change event is
 * raised again as the adapter's own.
 */
using AlraLio.Utility;
using ATSII.UI;

namespace ATSII.PELTETIX
{
    /// <summary>
    /// The closed loop view made of the main form (logo and waiting message) and the top toolbar
    /// (job info button).
    /// </summary>
    public class ClosedLoopViewAdapter : IClosedLoopView
    {
        private readonly IMainFrmBackground m_frmMain;
        private readonly IToolBarTopToolsModel m_toolBarTopToolsModel;

        public event GenericEventHandler LogoVisibilityChanged;

        public ClosedLoopViewAdapter(IMainFrmBackground frmMain, IToolBarTopToolsModel toolBarTopToolsModel)
        {
            m_frmMain = frmMain;
            m_toolBarTopToolsModel = toolBarTopToolsModel;

            m_frmMain.LogoVisibilityChanged += OnFormLogoVisibilityChanged;
        }

        public bool LogoVisible
        {
            // Read through from the form each time, with no cached copy.
            get { return m_frmMain.LogoVisible; }
        }

        public bool ClosedLoopWaitingMessageVisibile
        {
            set { m_frmMain.ClosedLoopWaitingMessageVisibile = value; }
        }

        public bool JobInfoButtonAllowed
        {
            set { m_toolBarTopToolsModel.JobInfoButtonAllowed = value; }
        }

        private void OnFormLogoVisibilityChanged()
        {
            // Copied to a local so an unsubscribe between the check and the call cannot cause a
            // call on null.
            GenericEventHandler handler = LogoVisibilityChanged;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
