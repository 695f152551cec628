// Replacement for the maker's ATSIICore.Database.Version.SMOServer, written from this program's calls: where the maker
// asked the database server whether it could be worked on, this asks whether the data store's folder can be written.
using System;
using System.IO;

namespace ATSIICore.Database.Version
{
    public class SMOServer
    {
        /// <summary>True when the store's folder exists (or can be made) and a file can be written in it.</summary>
        public virtual bool IsAvailable(DataStore store)
        {
            try
            {
                Directory.CreateDirectory(store.Folder);
                string probe = Path.Combine(store.Folder, ".write-test");
                File.WriteAllText(probe, string.Empty);
                File.Delete(probe);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
