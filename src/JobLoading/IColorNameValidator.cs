/*
 * Checks whether a colour name within a group is valid for an illuminant/observer and density
 * status.
 */
using AlraLio.ColorEnumerations;

namespace ATSII.JobLoading
{
	public interface IColorNameValidator
	{
		bool ValidColorName(EIllumObs obs, EDensityStatus status, string strColorName, string strGroupName);
	}
}
