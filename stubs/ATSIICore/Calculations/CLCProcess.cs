// Replacement for the maker's ATSIICore.Calculations.CLCProcess, written from this program's calls.
using System;
using System.Diagnostics;
using System.IO;
using ATSIICore.OutputGenerator;

namespace ATSIICore.Calculations
{
    /// <summary>
    /// Runs the CLC program (the press console link the CLC file is for) on the CLC file the
    /// job's file writer wrote.
    /// </summary>
    public class CLCProcess
    {
        private readonly ICLCOutputOptions m_options;

        public CLCProcess(ICLCOutputOptions options)
        {
            m_options = options;
        }

        /// <summary>
        /// Starts the program, in its own folder, with the file as its argument: the full path of the
        /// file the writer wrote (a relative name lies under the program's working folder); does
        /// nothing when either is missing.
        /// </summary>
        public virtual void CLCExecute()
        {
            string strExecutable = m_options == null ? null : m_options.CLCExecutablePath;
            string strFile = m_options == null ? null : m_options.CLCFile;
            if (string.IsNullOrEmpty(strExecutable) || !File.Exists(strExecutable) || string.IsNullOrEmpty(strFile))
            {
                return;
            }
            strFile = Path.GetFullPath(strFile.Replace('\\', Path.DirectorySeparatorChar));
            var startInfo = new ProcessStartInfo(strExecutable, "\"" + strFile + "\"")
            {
                UseShellExecute = false,
                WorkingDirectory = Path.GetDirectoryName(Path.GetFullPath(strExecutable)) ?? Environment.CurrentDirectory
            };
            using (Process.Start(startInfo))
            {
            }
        }
    }
}
