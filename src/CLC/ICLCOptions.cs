/*
 * Declares two read-write settings: whether to produce a CLC file, and the executable path.
 */
namespace ATSII.CLC
{
	public interface ICLCOptions
	{
		bool ProduceCLCFile {get;set;}
		string CLCExecutablePath {get;set;}
	}
}
