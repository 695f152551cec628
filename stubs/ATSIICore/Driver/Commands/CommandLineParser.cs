// Replacement for the maker's ATSIICore.Driver.Commands.CommandLineParser, written from this program's calls: reads the
// program's command line.
using System;
using System.Collections.Generic;

namespace ATSIICore.Driver.Commands
{
    /// <summary>
    /// Options start with '-' or '/'; a value follows '=' or ':' (names are compared without case):
    ///   -test               test mode (automated runs); the values below are read in test mode
    ///   -port=PORT          the instrument port
    ///   -template=NAME      the job template, -project=NAME the project, -job=NAME the job name
    ///   -vsf=FOLDER         the folder of the virtual instrument's scan files
    ///   -keyzonetest        reload the job before each measurement (key/zone tests)
    ///   -nosplash           no splash screen; -nonag no nag screen (neither is shown in test mode)
    /// </summary>
    public class CommandLineParser
    {
        private readonly Dictionary<string, string> _options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public CommandLineParser(string[] args)
        {
            foreach (string arg in args ?? new string[0])
            {
                if (string.IsNullOrEmpty(arg) || (arg[0] != '-' && arg[0] != '/'))
                {
                    continue;
                }
                string option = arg.Substring(1);
                int separator = option.IndexOfAny(new[] { '=', ':' });
                string name = separator < 0 ? option : option.Substring(0, separator);
                string value = separator < 0 ? string.Empty : option.Substring(separator + 1).Trim('"');
                _options[name.Trim()] = value;
            }
        }

        public bool GetTestMode()
        {
            return _options.ContainsKey("test");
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
            return _options.ContainsKey("keyzonetest");
        }

        public bool DisplaySplashScreen()
        {
            return !GetTestMode() && !_options.ContainsKey("nosplash");
        }

        public bool DisplayAUINagScreen()
        {
            return !GetTestMode() && !_options.ContainsKey("nonag");
        }

        private string GetValue(string name)
        {
            string value;
            return _options.TryGetValue(name, out value) ? value : string.Empty;
        }
    }
}
