// Replacement for the maker's AlraLio.Utility.GenericEventHandlerHelper, written from this program's calls.
namespace AlraLio.Utility
{
    public static class GenericEventHandlerHelper
    {
        /// <summary>Raises the event (also as handler.FireEvent()); an event nobody listens to (null) is left alone.</summary>
        public static void FireEvent(this GenericEventHandler handler)
        {
            if (handler != null)
            {
                handler();
            }
        }
    }
}
