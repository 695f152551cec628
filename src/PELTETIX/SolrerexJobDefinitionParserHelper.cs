/*
 * Reads the request status and the ink and manage-key sections of a job-definition INI file for
 * the parser. Each status question re-reads the integer Value in the Status section and tests it
 * against fixed codes. A missing value gives false for every question except save-on-close, which
 * defaults to true. Ink rows are read by numbered key and filtered by a side flag in each row.
 */
using System;
using System.Collections.Generic;
using AlraLio.Utility.IniFile;

namespace ATSII.PELTETIX
{
    public class SolrerexJobDefinitionParserHelper : ISolrerexJobDefinitionParserHelper
    {
        #region Private Fields
        private const string SECTION_STATUS_INFORMATION = "Status";
        private const string SECTION_MANAGE_KEYS = "ManageKey";

        /// <summary>
        /// These lists use constants declared further down, which works because const values are
        /// fixed at compile time.
        /// </summary>
        private readonly List<int> m_openStatuses = Lists.NewList(new[]
            {
                STATUS_NEW_JOB,
                STATUS_OPEN_JOB,
                STATUS_REORDER_JOB
            });

        private readonly List<int> m_closeStatuses = Lists.NewList(new[]
            {
                STATUS_NEW_JOB_SAVE_END,
                STATUS_NEW_JOB_NO_SAVE_END,
                STATUS_REORDER_JOB_SAVE_END,
                STATUS_REORDER_NO_SAVE_END
            });

        private const int STATUS_NEW_JOB = 1;
        private const int STATUS_OPEN_JOB = 2;
        private const int STATUS_REORDER_JOB = 3;
        private const int STATUS_NEW_JOB_SAVE_END = 4;
        private const int STATUS_NEW_JOB_NO_SAVE_END = 5;
        private const int STATUS_REORDER_JOB_SAVE_END = 6;
        private const int STATUS_REORDER_NO_SAVE_END = 7;
        #endregion
        public bool IsOpenJobRequest(IExceptionThrowingIniFile iniFile)
        {
            var value = iniFile.GetInt(SECTION_STATUS_INFORMATION, "Value");
            return (value == null) ? false : m_openStatuses.Contains(value.Value);
        }

        public bool IsCloseJobRequest(IExceptionThrowingIniFile iniFile)
        {
            var value = iniFile.GetInt(SECTION_STATUS_INFORMATION, "Value");
            return (value == null) ? false : m_closeStatuses.Contains(value.Value);
        }

        public bool IsReopen(IExceptionThrowingIniFile iniFile)
        {
            var value = iniFile.GetInt(SECTION_STATUS_INFORMATION, "Value");
            // Only STATUS_OPEN_JOB counts as a reopen, and only STATUS_REORDER_JOB counts as a
            // reorder below, so for one status value at most one of the two is true.
            return (value == null) ? false : value == STATUS_OPEN_JOB;
        }

        public bool IsSaveOnClose(IExceptionThrowingIniFile iniFile)
        {
            var value = iniFile.GetInt(SECTION_STATUS_INFORMATION, "Value");
            // Only the two no-save end codes turn saving off. For example Value=5 is a close
            // request without save, while a missing Value, or a value that is no close code,
            // returns true.
            return (value == null) ? true : value != STATUS_NEW_JOB_NO_SAVE_END && value != STATUS_REORDER_NO_SAVE_END;
        }

        public SolrerexManageKeys ParseManageKeys(IExceptionThrowingIniFile iniFile)
        {
            var startKey =iniFile.GetInt(SECTION_MANAGE_KEYS,"Start Key");
            var endKey=iniFile.GetInt(SECTION_MANAGE_KEYS, "End Key");
            // A missing key becomes 0, which SolrerexManageKeys treats as "no key set".
            return new SolrerexManageKeys(startKey??0,endKey??0);
        }

        public bool IsReorder(IExceptionThrowingIniFile iniFile)
        {
            var value = iniFile.GetInt(SECTION_STATUS_INFORMATION, "Value");
            return (value == null) ? false : value == STATUS_REORDER_JOB;
        }


        public List<SolrerexInkInformation> ParseInkInformation(IINIFile iniFile, bool bFront)
        {
            // Field 3 of each row holds the side as text: "0" selects front inks and "1" selects
            // back inks, and any other text matches neither side.
            string strFrontBack = bFront ? "0" : "1";

            const string strSection = "InkInformation";
            var names = new List<SolrerexInkInformation>();

            int iRow = 0;
            // Keys run from "1" to "16", and the first missing key ends the scan, so a gap hides
            // all later rows.
            while (iRow < 16)
            {
                iRow = iRow + 1;
                string strKey = iRow.ToString();

                string strInkInfo = iniFile.GetString(strSection, strKey, null);
                if (strInkInfo == null)
                {   // all done
                    break;
                }

                try
                {
                    string[] strSplit = strInkInfo.Split(new char[] {','});

                    // The unit number is the row number itself, not a field of the row.
                    int iUnit = iRow;
                    string type = strSplit[0].Trim();
                    string strWeight = strSplit[1].Trim();
                    // A row with fewer than four fields makes this index throw; the catch below
                    // wraps that in an ApplicationException naming the row's text, section and
                    // key.
                    string strFrontBackInk = strSplit[3].Trim();
                    string strMoveBack = strSplit.Length > 4 ? strSplit[4].Trim() : "";

                    // The ink library name comes from a separate InkLibraryN key for the same unit
                    // and is null when absent.
                    string strInkLibname = iniFile.GetString(strSection, string.Format("InkLibrary{0}", iUnit), null);

                    // add ink for this side?
                    if (strFrontBackInk.Equals(strFrontBack))
                    {
                        double fWeight;
                        // An empty or unparsable weight becomes -1.0, and an empty or unparsable
                        // move-back becomes -1, without failing the row. For example, the row "P,
                        // , x, 0" read for the front gives unit 1, weight -1.0 and move-back -1.
                        if (string.IsNullOrEmpty(strWeight) || !double.TryParse(strWeight, out fWeight))
                        {
                            fWeight = -1.0;
                        }

                        int iMoveBack;
                        if (string.IsNullOrEmpty(strMoveBack) || !int.TryParse(strMoveBack, out iMoveBack))
                        {
                            iMoveBack = -1;
                        }
                        // The type is compared after lowercasing, so "P" and "p" both pass true as
                        // the last argument.
                        if (type.ToLower().Equals("p"))
                        {
                            names.Add(SolrerexInkInformation.CreateInkInformation(iUnit, type, strInkLibname, fWeight,
                                                                          bFront, iMoveBack,true));
                        }
                        else
                        {
                            names.Add(SolrerexInkInformation.CreateInkInformation(iUnit, type, strInkLibname, fWeight,
                                                                          bFront, iMoveBack,false));
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new ApplicationException(string.Format("Error parsing file. Invalid value [{0}] in section [{1}], key [{2}].", strInkInfo, strSection, (iRow).ToString()),
                                                   e);
                }
            }

            // done
            return names;
        }
 
    }
}
