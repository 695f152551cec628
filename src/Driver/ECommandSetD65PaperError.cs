/*
 * Lists the reasons a set D65 paper command can fail, starting at zero.
 */
namespace ATSII.Driver
{
	public enum ECommandSetD65PaperError
	{
		NEED_POLARIZED_INSTRUMENT = 0,
		NEED_JOB_PAPER_RESCAN
	};
}
