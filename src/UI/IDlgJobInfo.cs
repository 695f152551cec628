/*
 * Write-only flag that sets whether the KMS job option is enabled.
 */
using AlraLio.Utility;
using ATSIICore;

namespace ATSII.UI
{
	public interface IDlgJobInfo
	{
		bool KMSJobEnabled { set; }
	}
}
