// Replacement for the maker's PressToolMessaging.ECondition, written from this program's calls.
namespace PressToolMessaging
{
    /// <summary>
    /// The validity the instrument reports for a patch.
    /// </summary>
    public enum ECondition : uint
    {
        CONDITION_FAILED = 1,
    }
}
