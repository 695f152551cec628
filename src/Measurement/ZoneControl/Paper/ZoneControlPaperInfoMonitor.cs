/*
 * Reports whether paper color data is ready before measuring. The parameterless check returns true
 * at once when the container says no paper measurement is required or the data is already there.
 * Otherwise it calls the launcher only while the instrument connection reports connected, then
 * asks the container again. The job-based overload instead builds a text command from the job's
 * paper reflectances or Lab values and sends it over the same connection.
 */
using ATSIICore;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.Connection;
using ATSIICore.Connection.Exact;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using System.Globalization;

namespace ATSII.Measurement.ZoneControl.Paper
{
    public class ZoneControlPaperInfoMonitor : IPaperInfoMonitor
    {
        private readonly IInstrumentConnectionAries _connectionState;
        private readonly ICapricornPaperInfoContainer paperInfoContainer;
        private readonly IMeasureCapricornPaperInfoLauncher launcher;

        public ZoneControlPaperInfoMonitor(IInstrumentConnectionAries connectionState, ICapricornPaperInfoContainer paperInfoContainer, IMeasureCapricornPaperInfoLauncher launcher)
        {
            _connectionState = connectionState;
            this.paperInfoContainer = paperInfoContainer;
            this.launcher = launcher;
        }

        /// <summary>
        /// Leaves all three fields null, so either check throws on an instance built this way
        /// unless a subclass or mock replaces the virtual one.
        /// </summary>
        protected ZoneControlPaperInfoMonitor()
        { // required for Rhino Mocks testing only

        }

        public virtual bool CheckIfPaperInfoAvailable()
        {
            if (!paperInfoContainer.IsPaperMeasurementRequired())
            {
                return true;
            }

            if (paperInfoContainer.IsCapricornPaperInfoAvailable())
            {
                return true;
            }

            if (_connectionState.IsConnected())
            {
                launcher.Launch();
            }
            // The answer is whatever the container reports once Launch returns; when not connected
            // this simply repeats the check that just failed.
            return paperInfoContainer.IsCapricornPaperInfoAvailable();
        }

        public bool CheckIfPaperInfoAvailable(Job job, Ink[] ink)
        {
            // Only the first entry with reflectances or Lab values is sent, because the method
            // returns inside the loop.
            foreach (ColorData paper_data in job.GetPaper(true).ColorDataList)
            {
                if ((paper_data.IsReflsAvailable()) || (paper_data.IsLabAvailable()))
                {
                    string sendCommand = "AutoScanPaper";
                    // The fixed en-US culture keeps '.' as the decimal separator whatever the
                    // thread culture is, so 0.8512 is sent as 0.851.
                    CultureInfo test = new CultureInfo("en-US");

                    // Reflectances win when both are present; values 0.85 and 0.9 give
                    // "AutoScanPaper 0.850 0.900".
                    if (paper_data.IsReflsAvailable())
                    {
                        foreach (double temp in paper_data.GetRefls())
                        {
                            sendCommand += string.Format(test, " {0:F3}", temp);
                        }
                    }
                    else
                    {
                        AlraLio.ColorEnumerations.ColorStructs.CIELABCOORD temp = paper_data.GetLab();
                        sendCommand += string.Format(test, " {0:F3} {1:F3} {2:F3}", temp.L, temp.a, temp.b);
                    }
                    // Any non-empty reply counts as success; a null or empty reply gives false.
                    if (StringExtensions.IsNullOrEmpty(_connectionState.SendCommand(sendCommand)))
                    {
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }
    }
}
