/*
 * Single operation that turns the vacuum off.
 */
namespace ATSII.Measurement
{
	public interface IVacuumDisabler
	{
		void DisableVacuum();
	}
}
