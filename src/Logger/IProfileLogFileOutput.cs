namespace ATSII.Logger
{
	public interface IProfileLogFileOutput
	{
		/// <summary>
		/// Sets the file the instrument logs the next profile chart scan to.
		/// </summary>
		void SetProfileLogFileOutputSpec(string strFileSpec);
	}
}
