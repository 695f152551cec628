// Replacement for the maker's ATSIICore.Jobs.Exceptions.ExceptionJobValidation, written from this program's calls.
namespace ATSIICore.Jobs.Exceptions
{
    /// <summary>
    /// A job setting (an ink, a paper) is not valid for the job; the message says why.
    /// </summary>
    public class ExceptionJobValidation : System.Exception
    {
        public ExceptionJobValidation(string strMessage)
            : base(strMessage)
        {
        }
    }
}
