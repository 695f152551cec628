// Replacement for the maker's ATSIICore.Errors.IUserErrorEvent, written from this program's calls.
namespace ATSIICore.Errors
{
    public interface IUserErrorEvent
    {
        void AddUserErrorEventListener(UserErrorEvent listener);
    }
}
