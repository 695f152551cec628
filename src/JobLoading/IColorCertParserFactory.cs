/*
 * Produces a parser for the colour certification file of a named job.
 */
namespace ATSII.JobLoading
{
	public interface IColorCertParserFactory
	{
		IColorCertParser ParseColorCertFile(string jobName);
	}
}
