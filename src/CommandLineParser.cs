using System;
using System.Collections.Generic;

namespace ATSII
{
    /// <summary>
    /// Reads the options the program is started with. An option starts with '-' or '/'; a value
    /// follows '=' or ':' (quotes around it are dropped); names are compared without case:
    ///   -test               test mode (automated runs); the values below are read in test mode
    ///   -port=PORT          the instrument port
    ///   -template=NAME      the job template
    ///   -project=NAME       the project of the job
    ///   -job=NAME           the job name
    ///   -vsf=FOLDER         the folder of the virtual instrument's scan files
    ///   -keyzonetest        key/zone test (the job is reloaded before each measurement)
    ///   -nosplash           no splash screen
    ///   -nonag              no nag screen
    /// Test mode shows neither the splash screen nor the nag screen. Other arguments are ignored.
    /// Example: ATSII.exe -test -port=4900 -project="Project 1" -job=Job1 -vsf=vsf
    /// </summary>
    public class CommandLineParser
    {
        private readonly Dictionary<string, string> m_options =
            new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public CommandLineParser(string[] strArgs)
        {
            foreach (string strArg in strArgs ?? new string[0])
            {
                if (string.IsNullOrEmpty(strArg) || (strArg[0] != '-' && strArg[0] != '/'))
                {
                    continue;
                }
                string strOption = strArg.Substring(1);
                int iSeparator = strOption.IndexOfAny(new[] { '=', ':' });
                string strName = iSeparator < 0 ? strOption : strOption.Substring(0, iSeparator);
                string strValue = iSeparator < 0 ? string.Empty : strOption.Substring(iSeparator + 1).Trim('"');
                // A repeated option keeps its last value.
                m_options[strName.Trim()] = strValue;
            }
        }

        public bool GetTestMode()
        {
            return m_options.ContainsKey("test");
        }

        public string GetInstrumentPort()
        {
            return GetValue("port");
        }

        public string GetJobTemplate()
        {
            return GetValue("template");
        }

        public string GetJobProject()
        {
            return GetValue("project");
        }

        public string GetJobName()
        {
            return GetValue("job");
        }

        public string GetVirtualFolder()
        {
            return GetValue("vsf");
        }

        public bool GetKeyZoneTest()
        {
            return m_options.ContainsKey("keyzonetest");
        }

        public bool DisplaySplashScreen()
        {
            return !GetTestMode() && !m_options.ContainsKey("nosplash");
        }

        public bool DisplayAUINagScreen()
        {
            return !GetTestMode() && !m_options.ContainsKey("nonag");
        }

        /// <summary>
        /// The value of an option; an empty string when the option is absent or has no value.
        /// </summary>
        private string GetValue(string strName)
        {
            string strValue;
            return m_options.TryGetValue(strName, out strValue) ? strValue : string.Empty;
        }
    }
}
