/*
 * Checks colorbar alignment, prompts when needed, and returns a bool result.
 */
namespace ATSII.Measurement
{
	public interface IColorbarMisalignmentDetectorController
	{
		bool VerifyAlignmentAndPromptIfNecessary();
	}
}
