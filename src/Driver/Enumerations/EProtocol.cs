namespace ATSII.Driver.Enumerations
{
	/// <summary>
	/// The protocol of the instrument's Ethernet connection.
	/// </summary>
	public enum EProtocol
	{
		AP_PROTOCOL_SNA,
	}
}
