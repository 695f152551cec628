// Replacement for the maker's AlraLio.Utility.FileIO.FileValidator, written from this program's calls.
namespace AlraLio.Utility.FileIO
{
    /// <summary>Checks names that become file names (on any system the files may be copied to).</summary>
    public class FileValidator : IFileValidator
    {
        public bool ContainsIllegalCharacters(string fileName)
        {
            return fileName != null && fileName.IndexOfAny(File.InvalidFileNameChars) >= 0;
        }
    }
}
