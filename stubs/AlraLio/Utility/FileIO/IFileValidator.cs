// Replacement for the maker's AlraLio.Utility.FileIO.IFileValidator, written from this program's calls.
namespace AlraLio.Utility.FileIO
{
    public interface IFileValidator
    {
        /// <summary>True when the name holds a character a file name may not hold.</summary>
        bool ContainsIllegalCharacters(string fileName);
    }
}
