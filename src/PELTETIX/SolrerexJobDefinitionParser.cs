/*
 * Turns a job-definition INI file into a string-keyed dictionary of job settings. Parse wraps the
 * file through the injected factory and asks the helper to classify the request from the status
 * section and to parse inks and manage keys. It reads names and press and sheet sizes itself from
 * the sheet and press sections. The reopen flag decides which sheet keys supply the project and
 * job names, and the run-again names are written only for reorders.
 */
using System.Collections.Generic;
using ATSII.JobLoading;
using AlraLio.Utility.IniFile;

namespace ATSII.PELTETIX
{
    public class SolrerexJobDefinitionParser : IJobDefinitionParser
    {
        public const string SECTION_SHEET_INFORMATION = "SheetInformation";
        public const string SECTION_PRESS_INFORMATION = "PressInformation";
        public const string SECTION_STATUS_INFORMATION = "Status";
        public const string SECTION_MANAGE_KEYS = "ManageKey";

        private readonly ISolrerexJobDefinitionParserHelper m_parserHelper;
        private readonly IExceptionThrowingIniFileFactory m_exceptionThrowingIniFileFactory;

        public SolrerexJobDefinitionParser(ISolrerexJobDefinitionParserHelper parserHelper, IExceptionThrowingIniFileFactory exceptionThrowingIniFileFactory)
        {
            m_parserHelper = parserHelper;
            m_exceptionThrowingIniFileFactory = exceptionThrowingIniFileFactory;
        }


        public Dictionary<string, object> Parse(IINIFile file)
        {
            // Every read below goes through this wrapper rather than the raw file, including the
            // reads the helper makes.
            var ini = m_exceptionThrowingIniFileFactory.Create(file);

            var dict = new Dictionary<string, object>();
            dict["OpenJobRequest"] = m_parserHelper.IsOpenJobRequest(ini);
            dict["CloseJobRequest"] = m_parserHelper.IsCloseJobRequest(ini);
            dict["SaveOnClose"] = m_parserHelper.IsSaveOnClose(ini);

            var reorder = m_parserHelper.IsReorder(ini);
            var reopen = m_parserHelper.IsReopen(ini);
            // When reopening, the task determiner looks these names up with DoesJobExist, so a
            // reopen takes them from the repeat keys; for example RepeatOrderNo=A1 gives
            // ProjectName A1 even when OrderNo is also set.
            if (reopen)
            {
                dict["ProjectName"] = GetSheetInfo(ini, "RepeatOrderNo");
                dict["JobName"] = GetSheetInfo(ini, "RepeatJobNo");
            }
            else
            {
                dict["ProjectName"] = GetSheetInfo(ini,"OrderNo");
                dict["JobName"] = GetSheetInfo(ini, "JobNo");
            }
            dict["ProjectTemplateName"] = GetSheetInfo(ini, "ProjectTemplate", "Default Job");
            // The run-again keys are left out of the dictionary when not reordering, so readers
            // must handle their absence.
            if (reorder)
            {
                dict["ProjectNameToRunAgain"] = GetSheetInfo(ini, "RepeatOrderNo");
                dict["JobNameToRunAgain"] = GetSheetInfo(ini, "RepeatJobNo");
            }
            dict["Reorder"] = reorder;
            dict["Reopen"] = reopen;
            dict["PressName"] = GetPressInfo(ini, "PressNo");
            // Press and sheet numbers are stored as the wrapper returns them; GetInt yields a
            // nullable int, so a missing key stores null under its dictionary key.
            dict["PressInkUnits"] = ini.GetInt(SECTION_PRESS_INFORMATION, "NumberUnits");
            dict["PressZoneCount"] = ini.GetInt(SECTION_PRESS_INFORMATION, "NumberKeys");
            dict["PressZoneWidth"] = ini.GetDouble(SECTION_PRESS_INFORMATION, "KeySize");
            dict["SheetLength"] = ini.GetDouble(SECTION_SHEET_INFORMATION, "SheetSizeY");
            dict["FrontInkInfos"] = m_parserHelper.ParseInkInformation(ini, true);
            dict["BackInkInfos"] = m_parserHelper.ParseInkInformation(ini, false);
            dict[SECTION_MANAGE_KEYS] = m_parserHelper.ParseManageKeys(ini);

            return dict;
        }

        private string GetPressInfo(IExceptionThrowingIniFile iniFile, string strKey)
        {
            return iniFile.GetString(SECTION_PRESS_INFORMATION, strKey, null);
        }

        private string GetSheetInfo(IExceptionThrowingIniFile iniFile, string strKey)
        {
            return GetSheetInfo(iniFile, strKey, "");
        }

        private string GetSheetInfo(IExceptionThrowingIniFile iniFile, string strKey, string strDefaultValue)
        {
            return iniFile.GetString(SECTION_SHEET_INFORMATION, strKey, strDefaultValue);
        }
    }
}
