/*
 * Tracks whether profiling is in progress, using the toolbar model's start and finish events. It
 * raises EnterBusyState or ExitBusyState only when the synchronized flag actually changes value.
 * StartMonitor and StopMonitor attach and detach the two handlers.
 */
using ATSII.BottomToolBar.Data;
using AlraLio.Utility;

namespace ATSII.Profiling
{
    public class ProfilingModel : IApplicationStateModel
    {
        public event GenericEventHandler EnterBusyState;
        public event GenericEventHandler ExitBusyState;

        public ProfilingModel(IToolBarBottomModel toolBarBottomModel)
        {
            m_toolBarBottomModel = toolBarBottomModel;
        }

        public bool IsInBusyState()
        {
            return m_bProfiling.Value;
        }

        public void StartMonitor()
        {
            m_toolBarBottomModel.eProfilingProcessStarted += OnStartProfiling;
            m_toolBarBottomModel.eProfilingProcessFinished += OnFinishProfiling;
        }

        public void StopMonitor()
        {
            m_toolBarBottomModel.eProfilingProcessStarted -= OnStartProfiling;
            m_toolBarBottomModel.eProfilingProcessFinished -= OnFinishProfiling;
        }

        private void OnStartProfiling()
        {
            // The flag is flipped and tested in one step, so a second start event before a finish
            // does not raise EnterBusyState again.
            if (m_bProfiling.TurnFalseToTrue())
            {
                GenericEventHandlerHelper.FireEvent(EnterBusyState);
            }
        }

        private void OnFinishProfiling()
        {
            // ExitBusyState is raised only when the flag was true, so a finish event with no
            // matching start does nothing.
            if (m_bProfiling.TurnTrueToFalse())
            {
                GenericEventHandlerHelper.FireEvent(ExitBusyState);
            }
        }

        private readonly IToolBarBottomModel m_toolBarBottomModel;
        private readonly AlraLio.Utility.Threading.SynchronizedBoolean m_bProfiling = new AlraLio.Utility.Threading.SynchronizedBoolean(false);
    }
}
