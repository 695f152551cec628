// Replacement for the maker's ATSIICore.Util.IInkShiftOptions, written from this program's calls.
namespace ATSIICore.Util
{
    public interface IInkShiftOptions
    {
        /// <summary>
        /// Whether a colour bar is shifted to the job's first ink well (ink bump).
        /// </summary>
        bool GetInkBumpEnabled(bool defaultValue);
    }
}
