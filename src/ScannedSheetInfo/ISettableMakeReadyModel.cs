/*
 * Answers whether the user may set make-ready mode.
 */
namespace ATSII.ScannedSheetInfo
{
    public interface ISettableMakeReadyModel
    {
        bool CanUserSetMakeReadyMode();
    }
}
