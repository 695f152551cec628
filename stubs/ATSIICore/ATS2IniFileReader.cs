// Replacement for the maker's ATSIICore.ATS2IniFileReader, written from this program's calls.
namespace ATSIICore
{
    /// <summary>Reads the post-scan switches of the ATS2 ini file for the screens that only need those.</summary>
    public class ATS2IniFileReader
    {
        private readonly IPostScanOptions m_postScanOptions;

        /// <summary>For mocks.</summary>
        protected ATS2IniFileReader()
        {
        }

        public ATS2IniFileReader(ATS2IniFile ats2IniFile)
        {
            m_postScanOptions = ats2IniFile;
        }

        public virtual bool GetIsTVFOnAfterScan()
        {
            return m_postScanOptions.GetIsTVFOnAfterScan();
        }
    }
}
