// Replacement for the maker's ATSIICore.Connection.Instrument.IIntelliTraxConnectionModel, written from this program's calls
// (its members are those the connection dialog's presenter in IntelliTraxConnectionConstructor uses).
using System.Windows.Forms;

namespace ATSIICore.Connection.Instrument
{
    /// <summary>
    /// What the scanning instrument's connection dialog works on.
    /// </summary>
    public interface IIntelliTraxConnectionModel
    {
        bool Connected { get; }
        string InstrumentName { get; set; }
        int ConnectionPort { get; set; }
        bool Connect();
        void Disconnect();
        bool SetupCalibration();
        bool Calibrate();

        /// <summary>
        /// Asks the user for the reference file of a calibration check; null when cancelled.
        /// </summary>
        string LaunchCalibrationCheckFileChooser(IWin32Window parent);

        bool CalibrationCheck(string strTargetFileSpec, ref string strReport, ref int iStatusCode);
        void TurnOffVacuum();
        void MeasurePaper();
    }
}
