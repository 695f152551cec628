using AlraLio.XdsIII;

namespace ATSII.Errors
{
	/// <summary>
	/// Severity starts at 1, so a zero value matches no named severity.
	/// </summary>
	public enum ESEVERITY { ERROR_WARNING = 1, ERROR_NORMAL, ERROR_FATAL };

    /// <summary>
    /// ++ A convenience delegate to aid in promoting code that is event-driven, as opposed to polling
    /// ++</summary>
    /// <param name="error">tells which error has occurred.</param>
    /// <param name="bIsScanError">Indicates whether the error is a scan error</param>
    public delegate void InstrumentError(IntelliTraxErrorInstrument error, bool bIsScanError);

    /// <summary>
    /// ++ A convenience delegate to aid in promoting code that is event-driven, as opposed to polling
    /// ++</summary>
    /// <param name="error">tells which error has occurred.</param>
    /// <param name="bIsScanError">Indicates whether the error is a scan error</param>
    public delegate void XdsIIIError(IntelliTraxErrorXDSIII error, bool bIsScanError);

    /// <summary>
    /// ++ A convenience delegate to aid in promoting code that is event-driven, as opposed to polling
    /// ++</summary>
    /// <param name="error">tells which error has occurred.</param>
    /// <param name="bIsScanError">Indicates whether the error is a scan error</param>
    public delegate void AddinError(IntelliTraxErrorAddin error, bool bIsScanError);

    /// <summary>
    /// Raised when the errors are cleared.
    /// </summary>
    public delegate void ClearErrors();

    /// <summary>
    /// Raised when a communication error occurs.
    /// </summary>
    public delegate void CommunicationErrorDelegate();

	/// <summary>
	/// Cllient is allowed to Register for callback to this interface
	/// if it is interested to hear instrument errors.
	/// </summary>
	public interface IInstrumentError
	{
		/// <summary>
		/// ++ Clients must use this method subscribe to the events using the IInstrumentError interface.
		/// ++</summary>
		/// <param name="del"></param>
		void AddInstrumentErrorListener(InstrumentError del);
		/// <summary>
		/// ++ Clients must use this method remove the events from the IInstrumentError interface.
		/// ++</summary>
		/// <param name="del"></param>
		void RemoveInstrumentErrorListener(InstrumentError del);
	}


	 /// <summary>
    /// Cllient is allowed to Register for callback to this interface
    /// if it is interested to hear instrument errors.
    /// </summary>
    public interface IXdsIIIError
    {
        /// <summary>
        /// ++ Clients must use this method subscribe to the events using the IXdsIIIError interface
        /// ++</summary>
        /// <param name="del"></param>
        void AddXdsIIIErrorListener(XdsIIIError del);

        /// <summary>
        /// ++ Clients must use this method remove the events from the IXdsIIIError interface
        /// ++</summary>
        /// <param name="del"></param>
        void RemoveXdsIIIErrorListener(XdsIIIError del);
    }

    /// <summary>
    /// Cllient is allowed to Register for callback to this interface
    /// if it is interested to hear scan errors.
    /// </summary>
    public interface IAddinError
    {
        /// <summary>
        /// ++ Clients must use this method subscribe to the events using the IScanError interface
        /// ++</summary>
        /// <param name="del"></param>
        void AddAddinErrorListener(AddinError del);

        /// <summary>
        /// ++ Clients must use this method remove the events from the IScanError interface
        /// ++</summary>
        /// <param name="del"></param>
        void RemoveAddinErrorListener(AddinError del);
    }

    /// <summary>
    /// Client is allowed to Register for callback to this interface
    /// if it is interested to hear when errors are cleared.
    /// </summary>
    public interface IClearErrorNotifier
    {
        /// <summary>
        /// Listeners here are told when errors are cleared, so displayed errors can be reset.
        /// </summary>
        void AddClearErrorsListener(ClearErrors del);
        /// <summary>
        /// Remove with the same delegate instance that was added, or it will not be found.
        /// </summary>
        void RemoveClearErrorsListener(ClearErrors del);
    }

    /// <summary>
    /// Client is allowed to Register for callback to this interface
    /// if it is interested to hear communication errors.
    /// </summary>
    public interface ICommunicationError
    {
        /// <summary>
        /// The callback carries no detail, only that communication failed.
        /// </summary>
        void AddCommunicationErrorListener(CommunicationErrorDelegate del);
        /// <summary>
        /// Remove with the same delegate instance that was added.
        /// </summary>
        void RemoveCommunicationErrorListener(CommunicationErrorDelegate del);
    }
}
