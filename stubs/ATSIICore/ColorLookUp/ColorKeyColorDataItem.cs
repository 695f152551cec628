// Replacement for the maker's ATSIICore.ColorLookUp.ColorKeyColorDataItem, written from this program's calls.
namespace ATSIICore.ColorLookUp
{
    /// <summary>
    /// A named library colour (its key) with its colour data, as a colour look-up searches them.
    /// </summary>
    public class ColorKeyColorDataItem
    {
        public ColorKeyColorDataItem(ColorKey colorKey, ColorData colorData)
        {
            ColorKey = colorKey;
            ColorData = colorData;
        }

        public ColorKey ColorKey { get; private set; }
        public ColorData ColorData { get; private set; }
    }
}
