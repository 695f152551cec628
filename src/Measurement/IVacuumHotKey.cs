/*
 * Hands a vacuum hot key helper to the implementing object.
 */
using ATSII.Instrument;

namespace ATSII.Measurement
{
	public interface IVacuumHotKey
	{
		void SetVacuumHotKey(VacuumHotKeyHelper vacuumHotKey);
	}
}
