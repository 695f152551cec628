// Replacement for the maker's ATSIICore.Jobs.IJobPress, written from this program's calls.
namespace ATSIICore.Jobs
{
    public interface IJobPress
    {
        PressInterface.Press Press { get; }
    }
}
