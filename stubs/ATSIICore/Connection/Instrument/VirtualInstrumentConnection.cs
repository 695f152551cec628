// Replacement for the maker's ATSIICore.Connection.Instrument.VirtualInstrumentConnection, written from this program's calls:
// the eXact stand-in of InstrumentConnectionAries.cs, set up from the [Virtual Instrument] section of ATSIIInst.ini.
using System;
using AlraLio.Utility.IniFile;
using ATSII.Measurement;
using ATSIICore.Connection.Exact;
using ATSIICore.Util;

namespace ATSIICore.Connection.Instrument
{
    /// <summary>
    /// A virtual eXact device: it measures from scan files (CSV) instead of a device. Its settings
    /// are in ATSIIInst.ini, section [Virtual Instrument]:
    ///   Enabled=1         the program connects to this device instead of the eXact it names
    ///   ScanFolder=vsf    folder of the scan files (relative: under the working folder)
    ///   ScanFile=         one scan file to measure from every time; empty: the folder's files in turn
    ///   SwitchPosition=Filter   the device's backing switch (Filter or ESwitchZero)
    ///   Model=eXact       the model the device reports (a model with "XP" measures no M3)
    /// </summary>
    public class VirtualInstrumentConnection : InstrumentConnectionAries
    {
        private const string Section = "Virtual Instrument";

        public VirtualInstrumentConnection(FileLocationHelper fileLocationHelper)
            : this(OpenSettings(fileLocationHelper))
        {
        }

        private VirtualInstrumentConnection(IFormattedINIFile settings)
            : base(settings.GetString(Section, "ScanFolder", ScanFile.DefaultFolder),
                settings.GetString(Section, "ScanFile", string.Empty),
                ReadSwitchPosition(settings),
                settings.GetString(Section, "Model", "eXact"))
        {
        }

        /// <summary>
        /// Whether the settings of the program's ini folder ask for the virtual device.
        /// </summary>
        public static bool IsVirtualConnectionEnabled(FileLocationHelper fileLocationHelper)
        {
            return OpenSettings(fileLocationHelper).GetBool(Section, "Enabled", true);
        }

        private static IFormattedINIFile OpenSettings(FileLocationHelper fileLocationHelper)
        {
            return new INIFileFactory(fileLocationHelper).CreateINIFile(InstrumentOptions.IniFileName);
        }

        private static ExactSwitchPosition ReadSwitchPosition(IFormattedINIFile settings)
        {
            ExactSwitchPosition position;
            return Enum.TryParse(settings.GetString(Section, "SwitchPosition", string.Empty).Trim(), true, out position)
                ? position : ExactSwitchPosition.Filter;
        }
    }
}
