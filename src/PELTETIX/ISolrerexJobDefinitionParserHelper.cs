/*
 * Reads job definition parts from INI files: front or back ink lists, key management data, and the
 * request-type flags. Ink parsing takes a plain INI file, while the other methods take the
 * exception-throwing variant.
 */
using System.Collections.Generic;
using AlraLio.Utility.IniFile;

namespace ATSII.PELTETIX
{
	public interface ISolrerexJobDefinitionParserHelper
	{
		List<SolrerexInkInformation> ParseInkInformation(IINIFile iniFile, bool bFront);
		bool IsCloseJobRequest(IExceptionThrowingIniFile iniFile);
		bool IsOpenJobRequest(IExceptionThrowingIniFile iniFile);
		bool IsReorder(IExceptionThrowingIniFile iniFile);
		bool IsReopen(IExceptionThrowingIniFile iniFile);
		bool IsSaveOnClose(IExceptionThrowingIniFile iniFile);
		SolrerexManageKeys ParseManageKeys(IExceptionThrowingIniFile iniFile);
	}
}
