/*
 * Switches the vacuum on or off and reports whether it is enabled.
 */
namespace ATSII.Measurement
{
	public interface IVacuumMotorControl
	{
		void EnableVacuum(bool bEnableVacuum);
		bool IsVacuumEnabled();
	}
}
