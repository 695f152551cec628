// Replacement for the maker's ATSIICore.JobUpdater.RegistryUtility, written from this program's calls.
using AlraLio.Utility.Application;
using Microsoft.Win32;

namespace ATSIICore.JobUpdater
{
    /// <summary>Reads values of the local machine's registry.</summary>
    public class RegistryUtility : IRegistryUtility
    {
        public RegistryUtility()
        {
        }

        /// <summary>The string value under HKEY_LOCAL_MACHINE\strKey, or an empty string.</summary>
        public string GetLocalMachineStringValue(string strKey, string strValueName)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(strKey))
            {
                object value = key == null ? null : key.GetValue(strValueName);
                return value == null ? string.Empty : value.ToString();
            }
        }
    }
}
