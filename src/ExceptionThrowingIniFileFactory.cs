/*
 * Wraps the given IINIFile in a new ExceptionThrowingIniFile on each Create call.
 */
using AlraLio.Utility.IniFile;

namespace ATSII
{
    public class ExceptionThrowingIniFileFactory : IExceptionThrowingIniFileFactory
	{
		public IExceptionThrowingIniFile Create(IINIFile iniFile)
		{
			return new ExceptionThrowingIniFile(iniFile);
		}
	}
}
