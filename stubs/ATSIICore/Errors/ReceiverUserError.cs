// P5: a replacement for the maker's type, written from this program's calls (skeleton; P5 fills it in).
namespace ATSIICore.Errors
{
    public class ReceiverUserError
    {
    }
}
