// Stand-in for the maker's eXact 2 handheld connection: the eXact stand-in of InstrumentConnectionAries.cs, reporting the eXact 2 model.
using ATSIICore.Connection.Exact;

namespace ATSIICore.Connection.Instrument
{
    /// <summary>
    /// An eXact 2 that measures from the scan files of the program's "vsf" folder.
    /// </summary>
    public class InstrumentConnectionExact2 : InstrumentConnectionAries
    {
        public InstrumentConnectionExact2() : base(ScanFile.DefaultFolder, string.Empty, ExactSwitchPosition.Filter, "eXact 2")
        {
        }
    }
}
