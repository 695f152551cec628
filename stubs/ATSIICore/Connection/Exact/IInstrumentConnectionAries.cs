// Replacement for the maker's ATSIICore.Connection.Exact.IInstrumentConnectionAries, written from this program's calls.
namespace ATSIICore.Connection.Exact
{
    /// <summary>
    /// A connection to an eXact-family device (handheld spot instrument or auto scanner). Commands
    /// are text lines; a reply of "" means the command failed and LastErrorCode/LastErrorString
    /// say why. The device also lists the Bluetooth devices it can reach.
    /// </summary>
    public interface IInstrumentConnectionAries : IBluetoothSystemInfo
    {
        bool IsConnected();
        bool IsDeviceConnected();

        string SendCommand(string command);
        int LastErrorCode { get; }
        string LastErrorString { get; }

        ExactSwitchPosition GetDeviceSwitchPosition();

        /// <summary>
        /// Sets an auto scan up for a strip of patches of the given width (mm).
        /// </summary>
        bool ConfigureScan(int numberPatches, float patchWidth);
        bool StartScan(int sheetNumber);
        void AbortScan();
        EScanStatus GetScanStatus();

        int GetNumberScannedPatches();
        int GetNumberSpectralSets();
        string GetSpectralSetDescription(int spectralSet);

        /// <summary>
        /// The reflectance spectrum (31 values in percent, 10 nm apart) of a scanned patch.
        /// </summary>
        double[] GetScanData(int patchIndex, int spectralSet);
    }
}
