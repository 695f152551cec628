/*
 * Reports the application thread's modal state as a busy state. After StartMonitor registers the
 * two callbacks, entering modal fires EnterBusyState and leaving fires ExitBusyState, each only
 * when the shared flag actually flips.
 */
using System;
using ATSII.UI;
using AlraLio.Utility;
using AlraLio.Utility.Threading;

namespace ATSII
{
    public class ModalModel : IApplicationStateModel
    {
        public event GenericEventHandler EnterBusyState;
        public event GenericEventHandler ExitBusyState;

        readonly IApplicationThreadModalRegistrar m_applicationThreadModalRegistrar;
        readonly SynchronizedBoolean m_bModal = new SynchronizedBoolean(false);

        public ModalModel(IApplicationThreadModalRegistrar applicationThreadModalRegistrar)
        {
            m_applicationThreadModalRegistrar = applicationThreadModalRegistrar;
        }

        public bool IsInBusyState()
        {
            return m_bModal.Value;
        }

        public void StartMonitor()
        {
            // Register in a non synchronized fashion since we need to always
            // be registered.
            m_applicationThreadModalRegistrar.Register(OnEnterModal, OnLeaveModal);
        }

        /// <summary>
        /// Pass the same two callbacks used in StartMonitor. The flag is not reset, so
        /// IsInBusyState keeps its last value after unregistering.
        /// </summary>
        public void StopMonitor()
        {
            m_applicationThreadModalRegistrar.Unregister(OnEnterModal, OnLeaveModal);
        }

        private void OnEnterModal(object sender, EventArgs e)
        {
            // IsInBusyState reads this same flag, so it already reports busy before the
            // EnterBusyState subscribers run.
            if (m_bModal.TurnFalseToTrue())
            {
                GenericEventHandlerHelper.FireEvent(EnterBusyState);
            }
        }

        private void OnLeaveModal(object sender, EventArgs e)
        {
            if (m_bModal.TurnTrueToFalse())
            {
                GenericEventHandlerHelper.FireEvent(ExitBusyState);
            }
        }
    }
}
