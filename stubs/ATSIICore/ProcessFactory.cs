// Replacement for the maker's ATSIICore.ProcessFactory, written from this program's calls: makes processes that start
// System.Diagnostics.Process.
using System.Diagnostics;

namespace ATSIICore
{
    public class ProcessFactory : IProcessFactory
    {
        public IProcess Create()
        {
            return new StartableProcess();
        }

        /// <summary>Starts a System.Diagnostics.Process with the start info given.</summary>
        private sealed class StartableProcess : IProcess
        {
            public ProcessStartInfo StartInfo { get; set; }

            public void Start()
            {
                using (Process.Start(StartInfo))
                {
                }
            }
        }
    }
}
