namespace ATSII.Logger
{
    /// <summary>
    /// Where the prefix of a scan's log (the scan file) is written, when scan files are made.
    /// </summary>
    public interface IScanFilePrefixOutput
    {
        bool ShouldCreateScanFile();
        void SetScanFilePrefixOutputSpec(string strFileSpec);
    }
}
