// Replacement for the maker's ATSIICore.IProcess, written from this program's calls.
using System.Diagnostics;

namespace ATSIICore
{
    /// <summary>A process that can be started (wraps System.Diagnostics.Process).</summary>
    public interface IProcess
    {
        ProcessStartInfo StartInfo { get; set; }
        void Start();
    }
}
