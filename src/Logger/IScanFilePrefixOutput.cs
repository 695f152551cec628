namespace ATSII.Logger
{
	public interface IScanFilePrefixOutput
	{
		/// <summary>
		/// True when the scans are to be logged to scan files.
		/// </summary>
		bool ShouldCreateScanFile();

		/// <summary>
		/// Sets the start of the names of the files the next scan is logged to; the output adds its
		/// own suffix.
		/// </summary>
		void SetScanFilePrefixOutputSpec(string strFileSpecPrefix);
	}
}
