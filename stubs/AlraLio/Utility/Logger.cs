// Replacement for the maker's AlraLio.Utility.Logger, written from this program's calls.
namespace AlraLio.Utility
{
    /// <summary>The maker's general logger. The program only names it in a using alias.</summary>
    public class Logger
    {
    }
}
