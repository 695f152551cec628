// Replacement for the maker's AlraLio.XdsIII.EventManager, written from this program's calls.
namespace AlraLio.XdsIII
{
    /// <summary>
    /// The connection's record of two instrument notices during a scan (an invalid sheet length
    /// and an aborted measurement), which the scan code reads and clears, and the broadcast of the
    /// invalid sheet length error once the scan code has decided it stands.
    /// </summary>
    public class EventManager
    {
        private static readonly EventManager s_instance = new EventManager();

        private EventManager()
        {
        }

        public static volatile bool InvalidSheetLengthReceived;

        public static volatile bool MeasurementAbortedReceived;

        /// <summary>Listeners of the invalid sheet length error.</summary>
        public event ErrorDelegate InvalidSheetLengthError;

        public static EventManager GetInstance()
        {
            return s_instance;
        }

        /// <summary>Tells the listeners that the sheet length was invalid.</summary>
        public void BroadcastInvalidSheetLengthErrorForRealsThisTime()
        {
            ErrorDelegate listeners = InvalidSheetLengthError;
            if (listeners != null)
            {
                listeners(new ErrorEvent(0, 0, "Invalid sheet length", "EventManager", 0));
            }
        }
    }
}
