namespace ATSII.Measurement.ZoneControl
{
	/// <summary>
	/// Cleans up the scan data after a scan has been aborted
	/// </summary>
	internal interface IScanAbortCleanup
	{
		/// <summary>
		/// Called only after a scan has been aborted.
		/// </summary>
		void CleanupScanData();
	}
}
