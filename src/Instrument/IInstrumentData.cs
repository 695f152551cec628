namespace Instrument
{
    /// <summary>
    /// Lets clients of Instrument get the instrument information that 
    /// was first passed in through setupdlgviewmodel
    /// In unit testing this is replaced with a model instead
    /// of the legacy code.  This makes mocking possible but not necessary.
    /// </summary>
    public interface IInstrumentData
    {
        string InstrumentName { get; set; }
        int PortNumber { get; set; }    // Set to -1 for IP instruments.

        /// <summary>
        /// Persists the current instrument name and port.
        /// </summary>
        void StoreInformation();
    }
}
