// Replacement for the maker's ATSIICore.Errors.UserErrorEvent, written from this program's calls.
namespace ATSIICore.Errors
{
    /// <summary>
    /// Receives a user error when it is broadcast.
    /// </summary>
    public delegate void UserErrorEvent(UserError error, bool bIsScanError);
}
