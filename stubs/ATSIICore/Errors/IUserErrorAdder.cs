// Replacement for the maker's ATSIICore.Errors.IUserErrorAdder, written from this program's calls.
namespace ATSIICore.Errors
{
    public interface IUserErrorAdder
    {
        void AddUserError(UserError error);
    }
}
