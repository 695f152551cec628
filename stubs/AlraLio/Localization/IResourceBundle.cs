// Replacement for the maker's AlraLio.Localization.IResourceBundle, written from this program's calls.
namespace AlraLio.Localization
{
    /// <summary>A source of translated text, looked up by key.</summary>
    public interface IResourceBundle
    {
        string GetTranslatedString(string key);

        bool KeyExists(string key);
    }
}
