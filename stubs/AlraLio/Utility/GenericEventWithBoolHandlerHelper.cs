// Replacement for the maker's AlraLio.Utility.GenericEventWithBoolHandlerHelper, written from this program's calls.
namespace AlraLio.Utility
{
    public static class GenericEventWithBoolHandlerHelper
    {
        /// <summary>Raises the event with the flag; an event nobody listens to (null) is left alone.</summary>
        public static void FireEvent(GenericEventWithBoolHandler handler, bool value)
        {
            if (handler != null)
            {
                handler(value);
            }
        }
    }
}
