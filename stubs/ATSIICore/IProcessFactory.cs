// Replacement for the maker's ATSIICore.IProcessFactory, written from this program's calls.
namespace ATSIICore
{
    /// <summary>Makes processes.</summary>
    public interface IProcessFactory
    {
        IProcess Create();
    }
}
