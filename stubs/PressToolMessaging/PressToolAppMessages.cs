// Replacement for the maker's PressToolMessaging.PressToolAppMessages, written from this program's calls.
namespace PressToolMessaging
{
    /// <summary>
    /// Ids of the user events the scanning instrument sends the press tool, next to the station
    /// button messages (0x0430, 0x0431).
    /// </summary>
    public static class PressToolAppMessages
    {
        /// <summary>A measured patch (TPatchMeasuredV2 or the older TPatchMeasured).</summary>
        public const uint W_PTAPP_PATCH_DATA_AVAIL = 0x0440;

        /// <summary>The measured sheet length (one double, mm).</summary>
        public const uint W_PTAPP_SHEET_LENGTH_AVAIL = 0x0441;
    }
}
