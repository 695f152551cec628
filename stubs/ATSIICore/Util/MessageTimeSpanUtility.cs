// Replacement for the maker's ATSIICore.Util.MessageTimeSpanUtility, written from this program's calls (imported, no member used).
namespace ATSIICore.Util
{
    public static class MessageTimeSpanUtility
    {
    }
}
