/*
 * Two enums, one naming colour bar positions and one naming library search scopes.
 */
namespace SolraRa
{
	public enum EBelreroColorBarLocation
	{
		GRIPPER_FRONT, TRAILING_FRONT, TRAILING_BACK, GRIPPER_BACK
	}

	public enum EBelreroSearchLibrary
	{
		STD, USR, OTHER, ALL
	}

}
