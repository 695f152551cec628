// Stand-in for the maker's eXact auto scanner connection: the eXact stand-in of InstrumentConnectionAries.cs, reporting the Auto-Scan model.
using ATSIICore.Connection.Exact;

namespace ATSIICore.Connection.Instrument
{
    /// <summary>
    /// An eXact auto scanner that measures from the scan files of the program's "vsf" folder; the
    /// sheet length and the distance to the first patch come from the file's settings.
    /// </summary>
    public class InstrumentConnectionAutoScan : InstrumentConnectionAries
    {
        public InstrumentConnectionAutoScan() : base(ScanFile.DefaultFolder, string.Empty, ExactSwitchPosition.Filter, "eXact Auto-Scan")
        {
        }
    }
}
