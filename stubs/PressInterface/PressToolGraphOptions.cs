// Replacement for the maker's PressInterface.PressToolGraphOptions, written from this program's calls.
using ATSIICore.Util;

namespace PressInterface
{
    /// <summary>
    /// The graph settings of the press tool, read from its INI options; handed to the job's
    /// attribute tracker.
    /// </summary>
    public class PressToolGraphOptions
    {
        public PressToolGraphOptions(PressToolOptionsFromIniFile pressToolOptions)
        {
            Options = pressToolOptions;
        }

        internal PressToolOptionsFromIniFile Options { get; private set; }
    }
}
