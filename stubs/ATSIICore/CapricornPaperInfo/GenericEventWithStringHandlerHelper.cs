// Replacement for the maker's ATSIICore.CapricornPaperInfo.GenericEventWithStringHandlerHelper, written from this program's calls.
namespace ATSIICore.CapricornPaperInfo
{
    public static class GenericEventWithStringHandlerHelper
    {
        /// <summary>Raises the event when it has listeners.</summary>
        public static void FireEvent(GenericEventWithStringHandler handler, string text)
        {
            if (handler != null)
            {
                handler(text);
            }
        }
    }
}
