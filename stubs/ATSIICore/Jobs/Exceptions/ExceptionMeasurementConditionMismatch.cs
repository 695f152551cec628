// Replacement for the maker's ATSIICore.Jobs.Exceptions.ExceptionMeasurementConditionMismatch, written from this program's calls.
namespace ATSIICore.Jobs.Exceptions
{
    /// <summary>
    /// A job's measurement conditions don't match those of the system or the instrument.
    /// </summary>
    public class ExceptionMeasurementConditionMismatch : System.Exception
    {
        public ExceptionMeasurementConditionMismatch(string strMessage)
            : base(strMessage)
        {
        }
    }
}
