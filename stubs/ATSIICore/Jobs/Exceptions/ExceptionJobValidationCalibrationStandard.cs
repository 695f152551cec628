// Replacement for the maker's ATSIICore.Jobs.Exceptions.ExceptionJobValidationCalibrationStandard, written from this program's calls.
namespace ATSIICore.Jobs.Exceptions
{
    /// <summary>
    /// A colour was measured under another instrument calibration standard than the job uses.
    /// </summary>
    public class ExceptionJobValidationCalibrationStandard : ExceptionJobValidation
    {
        public ExceptionJobValidationCalibrationStandard(string strMessage)
            : base(strMessage)
        {
        }
    }
}
