// Replacement for the maker's AlraLio.Utility.FileIO.File, written from this program's calls.
using System.Linq;

namespace AlraLio.Utility.FileIO
{
    public static class File
    {
        /// <summary>Characters no file name may hold on Windows (and so nowhere the program's
        /// files may go): control characters and \ / : * ? " &lt; &gt; |.</summary>
        internal static readonly char[] InvalidFileNameChars =
            Enumerable.Range(0, 32).Select(code => (char)code).Concat("\\/:*?\"<>|").ToArray();

        /// <summary>The name with each character a file name may not hold replaced by '-'
        /// ("something \ bad.txt" gives "something - bad.txt").</summary>
        public static string ConvertToValidFilename(string name)
        {
            char[] characters = name.ToCharArray();
            for (int i = 0; i < characters.Length; i++)
            {
                if (InvalidFileNameChars.Contains(characters[i]))
                {
                    characters[i] = '-';
                }
            }
            return new string(characters);
        }
    }
}
