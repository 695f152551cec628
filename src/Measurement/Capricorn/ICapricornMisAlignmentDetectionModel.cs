/*
 * Model that supplies the detailed-error and disable-message texts and takes write-only
 * DeleteSheet and DisableDetection flags.
 */
namespace ATSII.Measurement.Capricorn
{
    public interface ICapricornMisAlignmentDetectionModel
    {
        string GetDetailedErrorMessage();
        bool DeleteSheet
        {
            set;
        }
        bool DisableDetection
        {
            set;
        }
        string GetDisableMisAlignmentDetectionMessage();
    }
}
