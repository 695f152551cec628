// Replacement for the maker's ATSIICore.DefaultSettings.IDefaultSettingsDataSource, written from this program's calls.
namespace ATSIICore.DefaultSettings
{
    /// <summary>
    /// The program's default settings (targets and tolerances); IDBDefaultSettingsDataSource reads
    /// them from the data store.
    /// </summary>
    public interface IDefaultSettingsDataSource
    {
    }
}
