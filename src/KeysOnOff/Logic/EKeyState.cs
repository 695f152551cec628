/*
 * Tells whether all keys are on, all are off, or only some are on.
 */
namespace ATSII.KeysOnOff.Logic
{
	public enum EKeyState
	{
		ALL_ON,
		ALL_OFF,
		SOME_ON
	};
}
