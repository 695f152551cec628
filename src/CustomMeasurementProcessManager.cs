/*
 * Starts external programs after each finished measurement, subscribing to the measurement request
 * in its constructor. The list of programs is read from the ini file each time a measurement
 * finishes, so changes to that list apply from the next measurement on.
 */
using System.Collections.Generic;
using System.Diagnostics;
using ATSII.Measurement;
using ATSIICore;
using AlraLio.Utility;
using AlraLio.Utility.Application;

namespace ATSII
{
    public class CustomMeasurementProcessManager
    {
        private readonly IATS2IniFile m_iniFile;
        private readonly IProcessFactory m_processFactory;
      
        public CustomMeasurementProcessManager(IMeasurementRequest measurementRequest, IATS2IniFile iniFile, IProcessFactory processFactory)
        {
            m_iniFile = iniFile;
            m_processFactory = processFactory;

            measurementRequest.AddMeasurementFinishedListener(RunCustomProcesses);
        }

        /// <summary>
        /// Each entry starts a new process with ApplicationSpec as the start target and StartInPath
        /// as the working directory. No process is waited on. An empty list starts nothing. An
        /// exception from Start ends the loop, so later entries are not started.
        /// </summary>
        private void RunCustomProcesses()
        {
            List<CustomProcess> customProcessList = m_iniFile.GetCustomProcesses();
            foreach(CustomProcess customProcess in customProcessList)
            {
                IProcess process = m_processFactory.Create();
                process.StartInfo = new ProcessStartInfo(customProcess.ApplicationSpec);
                process.StartInfo.WorkingDirectory = customProcess.StartInPath;
                process.Start();
            }
        }
    }
}
