// Replacement for the maker's ATSIICore.Util.IInstrumentOptions, written from this program's calls.
using ColorBar;

namespace ATSIICore.Util
{
    /// <summary>
    /// How the program reaches its instruments: the scanning instrument's and the Capricorn's
    /// name and port, the handheld's connection, and a few measuring settings.
    /// </summary>
    public interface IInstrumentOptions
    {
        string GetInstrumentName();
        void SetInstrumentName(string instrumentName);

        /// <summary>
        /// The port as written in the settings; the caller converts it.
        /// </summary>
        string GetInstrumentPort();
        void SetInstrumentPort(int port);

        string GetCapricornName();
        void SetCapricornInstrumentName(string instrumentName);
        uint GetCapricornPort();
        void SetCapricornPort(int port);

        bool ConnectHandheldThroughUSB();
        void SetConnectHandheldThroughUSB(bool throughUSB);
        string GetHandheldBluetoothIdentifier();
        void SetHandheldBluetoothIdentifier(string identifier);

        bool GetFootPedalStartsVaccumOnly();
        EAlignment GetForceAlignmentSetting();
        double GetSolidBarSampleRateSamplePerMS();
        double GetSolidBarScanSpeedMMPerS();
        bool IsPolarizedSystem();
    }
}
