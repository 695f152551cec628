// Replacement for the maker's AlraLio.Utility.GenericEventWithArgumentHandlerHelper, written from this program's calls.
namespace AlraLio.Utility
{
    public static class GenericEventWithArgumentHandlerHelper
    {
        /// <summary>Raises the event with the argument; an event nobody listens to (null) is left alone.</summary>
        public static void FireEvent<T>(GenericEventWithArgumentHandler<T> handler, T argument)
        {
            if (handler != null)
            {
                handler(argument);
            }
        }
    }
}
