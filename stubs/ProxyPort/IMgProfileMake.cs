// Replacement for the maker's ProxyPort.IMgProfileMake, written from this program's calls.
namespace ProxyPort
{
    /// <summary>
    /// Builds a profile from its measured chart and writes it as an ICC file.
    /// </summary>
    public interface IMgProfileMake
    {
        void Build();

        void SaveAs(string strPath);
    }
}
