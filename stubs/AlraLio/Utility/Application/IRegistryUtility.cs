// Replacement for the maker's AlraLio.Utility.Application.IRegistryUtility, written from this program's calls.
namespace AlraLio.Utility.Application
{
    public interface IRegistryUtility
    {
        /// <summary>A string value under HKEY_LOCAL_MACHINE; null when the key or value is absent.</summary>
        string GetLocalMachineStringValue(string keyName, string valueName);
    }
}
