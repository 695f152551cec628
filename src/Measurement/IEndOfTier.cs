/*
 * Single method that sets the end-of-tier complete event.
 */
namespace ATSII.Measurement
{
	public interface IEndOfTier
	{
		void SetEndOfTierCompleteEvent();
	}
}
