// Replacement for the maker's AlraLio.Utility.Logging.ATSIIScanLoggerInstance, written from this program's calls.
namespace AlraLio.Utility.Logging
{
    /// <summary>The scan log as an object, so code that logs can be given another in tests.</summary>
    public class ATSIIScanLoggerInstance
    {
        public virtual void LogWarning(string message)
        {
            ATSIIScanLogger.LogWarning(message);
        }
    }
}
