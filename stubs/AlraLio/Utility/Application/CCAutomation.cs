// Stand-in for the maker's AlraLio.Utility.Application.CCAutomation, the ColorCert scoring service, written from this program's calls.
using System;
using System.IO;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace AlraLio.Utility.Application
{
    /// <summary>
    /// The ColorCert scoring engine is not here. The rules of a .ccr file are read when the file
    /// holds them as JSON, those of a ColorCert job file (.ccj, XML) from its root's attributes
    /// VisualAssessmentRequired, CheckBarcode and ScorecardURL (none: no visual check, no barcode,
    /// no submitting); scoring, the PDF report and submitting answer false, and the error text
    /// says that the service is not available.
    /// </summary>
    public class CCAutomation
    {
        private string m_error = string.Empty;
        private string m_additionalInfo = string.Empty;

        public bool GetRules(string ccrPath, out string jsonString)
        {
            jsonString = null;
            try
            {
                string text = File.ReadAllText(ccrPath);
                if (text.TrimStart().StartsWith("<"))
                {
                    var rules = new JObject();
                    foreach (XAttribute rule in XDocument.Parse(text).Root.Attributes())
                    {
                        if (rule.Name == "VisualAssessmentRequired" || rule.Name == "CheckBarcode")
                            rules[rule.Name.LocalName] = (bool)rule;
                        else if (rule.Name == "ScorecardURL")
                            rules[rule.Name.LocalName] = rule.Value;
                    }
                    text = rules.ToString();
                }
                JObject.Parse(text);
                jsonString = text;
                return true;
            }
            catch (Exception ex)
            {
                return Fail("The ColorCert rules could not be read.", ex.Message);
            }
        }

        public bool ComputeScore(string cxfPath, string ccrPath)
        {
            return Unavailable(cxfPath);
        }

        public bool CreatePDF(string cxfPath, string ccrPath, string pdfPath)
        {
            return Unavailable(cxfPath);
        }

        public bool Submit(string cxfPath, string ccrPath)
        {
            return Unavailable(cxfPath);
        }

        public int GetScore()
        {
            return 0;
        }

        /// <summary>"Pass" or "Fail" of the last score; empty, since nothing is scored here.</summary>
        public string GetPassString()
        {
            return string.Empty;
        }

        public string GetReturnString()
        {
            return string.Empty;
        }

        public string GetErrorString()
        {
            return m_error;
        }

        public string GetAdditionalInfo()
        {
            return m_additionalInfo;
        }

        private bool Unavailable(string cxfPath)
        {
            return Fail("The ColorCert scoring service is not available.", cxfPath);
        }

        private bool Fail(string error, string additionalInfo)
        {
            m_error = error;
            m_additionalInfo = additionalInfo ?? string.Empty;
            return false;
        }
    }
}
