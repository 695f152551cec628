// Replacement for the maker's GenericErrorEventHandlerHelper, written from this program's calls.
using System;
using ATSII.Measurement.CustomChart.Edit;

namespace AlraLio.Utility
{
    public static class GenericErrorEventHandlerHelper
    {
        /// <summary>Raises the event with the error; an event nobody listens to (null) is left alone.</summary>
        public static void FireEvent(GenericErrorEventHandler handler, Exception error)
        {
            if (handler != null)
            {
                handler(error);
            }
        }
    }
}
