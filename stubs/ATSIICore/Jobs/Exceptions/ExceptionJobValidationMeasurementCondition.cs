// Replacement for the maker's ATSIICore.Jobs.Exceptions.ExceptionJobValidationMeasurementCondition, written from this program's calls.
namespace ATSIICore.Jobs.Exceptions
{
    /// <summary>
    /// A colour has no data for a measurement condition the job is measured under.
    /// </summary>
    public class ExceptionJobValidationMeasurementCondition : ExceptionJobValidation
    {
        public ExceptionJobValidationMeasurementCondition(string strMessage)
            : base(strMessage)
        {
        }
    }
}
