// Replacement for the maker's GenericEventWithTwoArgumentsHandlerHelper, written from this program's calls.
using ATSII.PELTETIX;

namespace AlraLio.Utility.FileIO
{
    public static class GenericEventWithTwoArgumentsHandlerHelper
    {
        /// <summary>Raises the event with both arguments; an event nobody listens to (null) is left alone.</summary>
        public static void FireEvent<T1, T2>(GenericEventWithTwoArgumentsHandler<T1, T2> handler, T1 argument1, T2 argument2)
        {
            if (handler != null)
            {
                handler(argument1, argument2);
            }
        }
    }
}
