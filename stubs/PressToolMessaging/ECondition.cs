// Replacement for the maker's PressToolMessaging.ECondition, written from this program's calls.
namespace PressToolMessaging
{
    /// <summary>
    /// The validity the instrument reports for a patch, in the patch's valid flag (uiValid,
    /// Valid): 0 when the patch could not be read (a dud), 1 when it was.
    /// </summary>
    public enum ECondition : uint
    {
        CONDITION_FAILED = 0,
    }
}
