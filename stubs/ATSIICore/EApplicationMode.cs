// Replacement for the maker's ATSIICore.EApplicationMode, written from this program's calls.
namespace ATSIICore
{
    public enum EApplicationMode
    {
        DesignMode,
        eLab,
    }
}
