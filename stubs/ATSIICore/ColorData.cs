// P3: a replacement for the maker's type, written from this program's calls (skeleton; P3 fills it in).
namespace ATSIICore
{
    public class ColorData
    {
        /// <summary>
        /// True when the colour data holds reflectances. (Added by P7 for PatchMeasured; P3 owns
        /// this type and writes its colour data.)
        /// </summary>
        public virtual bool IsReflsAvailable()
        {
            return false;
        }
    }
}
