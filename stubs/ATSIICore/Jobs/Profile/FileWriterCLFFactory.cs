// Replacement for the maker's ATSIICore.Jobs.Profile.FileWriterCLFFactory, written from this program's calls.
using System.IO;
using System.Text;

namespace ATSIICore.Jobs.Profile
{
    /// <summary>
    /// Opens the CLC file for writing (replacing what was there), making its folder when needed.
    /// </summary>
    public class FileWriterCLFFactory
    {
        public virtual TextWriter CreateWriter(string strFilePath)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(strFilePath));
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            return new StreamWriter(strFilePath, false, Encoding.UTF8);
        }
    }
}
