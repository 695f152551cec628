/*
 * Exposes a job definition read from a string-keyed dictionary. The constructor copies each known
 * key once into a readonly field, and the getters return those values. A missing key and a value
 * of the wrong type both become null. The boolean flags are returned as plain bools with defaults:
 * false for every flag except save-on-close, which defaults to true.
 */
using System.Collections.Generic;
using ATSII.JobLoading;
using ATSII.PELTETIX;

namespace ATSII
{
    public class DictionaryJobDefinition : IJobDefinition
    {
        readonly string m_strProjectTemplateName;
        readonly string m_strJobName;
        readonly string m_strProjectName;
        readonly string m_strProjectNameToRunAgain;
        readonly string m_strJobNameToRunAgain;
        /// <summary>
        /// Nullable numbers stay null when their key is missing or mistyped, and the getters pass
        /// that null on, so callers must check HasValue.
        /// </summary>
        readonly int? m_iPressInkUnits;
        readonly string m_strPressName;
        readonly int? m_iPressZoneCount;
        readonly double? m_dPressZoneWidth;
        readonly double? m_dSheetLength;
        readonly List<SolrerexInkInformation> m_frontInkNames;
        readonly List<SolrerexInkInformation> m_backInkNames;
        readonly SolrerexManageKeys _manageKeyInfo;
        readonly bool? m_bReopen;
        readonly bool? m_bReorder;
        readonly bool? m_bOpenJobRequest;
        readonly bool? m_bCloseJobRequest;
        readonly bool? m_bSaveOnClose;

        /// <summary>
        /// The dictionary is only read here and not kept. A null dictionary throws from
        /// ContainsKey.
        /// </summary>
        public DictionaryJobDefinition(Dictionary<string, object> dict)
        {
            m_strProjectTemplateName = GetString(dict, "ProjectTemplateName");
            m_strJobName = GetString(dict, "JobName");
            m_strProjectName = GetString(dict, "ProjectName");
            m_strProjectNameToRunAgain = GetString(dict, "ProjectNameToRunAgain");
            m_strJobNameToRunAgain = GetString(dict, "JobNameToRunAgain");
            m_dSheetLength = GetDouble(dict, "SheetLength");
            m_strPressName = GetString(dict, "PressName");
            m_iPressInkUnits = GetInt(dict, "PressInkUnits");
            m_iPressZoneCount = GetInt(dict, "PressZoneCount");
            m_dPressZoneWidth = GetDouble(dict, "PressZoneWidth");
            // These are the same list objects held in the dictionary, so a change through either
            // one is seen by both.
            m_frontInkNames = GetInkInformationList(dict, "FrontInkInfos");
            m_backInkNames = GetInkInformationList(dict, "BackInkInfos");

            _manageKeyInfo = GetManageKey(dict, "ManageKey");

            m_bOpenJobRequest = GetBool(dict, "OpenJobRequest");
            m_bCloseJobRequest = GetBool(dict, "CloseJobRequest");
            m_bReopen = GetBool(dict, "Reopen");
            m_bReorder = GetBool(dict, "Reorder");
            m_bSaveOnClose = GetBool(dict, "SaveOnClose");
        }

        public string GetProjectTemplateName()
        {
            return m_strProjectTemplateName;
        }

        public string GetJobName()
        {
            return m_strJobName;
        }

        public string GetProjectName()
        {
            return m_strProjectName;
        }

        public string GetProjectNameToRunAgain()
        {
            return m_strProjectNameToRunAgain;
        }

        public string GetJobNameToRunAgain()
        {
            return m_strJobNameToRunAgain;
        }

        public int? GetPressInkUnits()
        {
            return m_iPressInkUnits;
        }

        public string GetPressName()
        {
            return m_strPressName;
        }

        public int? GetPressZoneCount()
        {
            return m_iPressZoneCount;
        }

        public double? GetPressZoneWidth()
        {
            return m_dPressZoneWidth;
        }

        public double? GetSheetLength()
        {
            return m_dSheetLength;
        }

        public List<SolrerexInkInformation> GetFrontInkInformation()
        {
            return m_frontInkNames;
        }

        public List<SolrerexInkInformation> GetBackInkInformation()
        {
            return m_backInkNames;
        }

        public SolrerexManageKeys GetManageKeyInformation()
        {
            return _manageKeyInfo;
        }

        /// <summary>
        /// A missing or mistyped flag counts as not requested.
        /// </summary>
        public bool IsOpenJobRequest()
        {
            // The flags stay nullable until read, so inside this class an unset flag is still
            // distinct from an explicit false.
            if (m_bOpenJobRequest != null)
                return (bool)m_bOpenJobRequest;
            return false;
        }

        public bool IsCloseJobRequest()
        {
            if (m_bCloseJobRequest != null)
                return (bool)m_bCloseJobRequest;
            return false;
        }

        public bool IsReopen()
        {
            if (m_bReopen != null)
                return (bool)m_bReopen;
            return false;
        }

        public bool IsReorder()
        {
            if (m_bReorder != null)
                return (bool)m_bReorder;
            return false;
        }

        /// <summary>
        /// Unlike the other flags, an absent or mistyped SaveOnClose means save, so a caller must
        /// store false explicitly to skip saving.
        /// </summary>
        public bool IsSaveOnClose()
        {
            if (m_bSaveOnClose != null)
                return (bool)m_bSaveOnClose;
            return true;
        }

        /// <summary>
        /// Each Get helper returns null both for a missing key and for a value of another type. The
        /// as operator does no numeric conversion, so a boxed int 5 under SheetLength, or a long
        /// under PressZoneCount, yields null.
        /// </summary>
        private int? GetInt(IDictionary<string, object> dict, string strKey)
        {
            if (dict.ContainsKey(strKey))
                return dict[strKey] as int?;
            return null;
        }

        private double? GetDouble(IDictionary<string, object> dict, string strKey)
        {
            if (dict.ContainsKey(strKey))
                return dict[strKey] as double?;
            return null;
        }

        private SolrerexManageKeys GetManageKey(IDictionary<string, object> dict, string strKey)
        {
            if (dict.ContainsKey(strKey))
                return dict[strKey] as SolrerexManageKeys;
            return null;
        }

        private string GetString(IDictionary<string, object> dict, string strKey)
        {
            if (dict.ContainsKey(strKey))
                return dict[strKey] as string;
            return null;
        }

        /// <summary>
        /// Another collection type holding the same items, such as an array, yields null.
        /// </summary>
        private List<SolrerexInkInformation> GetInkInformationList(IDictionary<string, object> dict, string strKey)
        {
            if (dict.ContainsKey(strKey))
                return dict[strKey] as List<SolrerexInkInformation>;
            return null;
        }

        /// <summary>
        /// A stored string "true" is not a bool, so it yields null and the flag reads as its
        /// default.
        /// </summary>
        private bool? GetBool(IDictionary<string, object> dict, string strKey)
        {
            if (dict.ContainsKey(strKey))
                return dict[strKey] as bool?;
            return null;
        }
    }
}
