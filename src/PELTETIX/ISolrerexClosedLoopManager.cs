/*
 * Controls the closed loop with Run, Start and Stop. It reports install, enabled and active state
 * and announces status changes to listeners.
 */
using AlraLio.Utility;

namespace ATSII.PELTETIX
{
	public interface ISolrerexClosedLoopManager
	{
		event GenericEventHandler ClosedLoopStatusChange;

		bool SolrerexInstall { get; }
		void Run();
		void Start();
		void Stop();
		bool ClosedLoopEnabled { get; }
		bool ClosedLoopActive { get; }
		void AddClosedLoopStatusChangeListener(GenericEventHandler handler);
	}
}
