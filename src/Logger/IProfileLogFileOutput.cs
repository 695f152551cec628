namespace ATSII.Logger
{
    /// <summary>
    /// Where the log of a profile measurement is written.
    /// </summary>
    public interface IProfileLogFileOutput
    {
        void SetProfileLogFileOutputSpec(string strFileSpec);
    }
}
