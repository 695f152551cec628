// Replacement for the maker's ATSIICore.Errors.UserError, written from this program's calls.
namespace ATSIICore.Errors
{
    /// <summary>
    /// An error the program itself found (not one the instrument reported).
    /// </summary>
    public class UserError : IError
    {
        private readonly string _description;
        private readonly string _detail;

        public UserError(string description, string detail)
        {
            _description = description;
            _detail = detail;
        }

        public string Description
        {
            get { return _description; }
        }

        public string Detail
        {
            get { return _detail; }
        }
    }
}
