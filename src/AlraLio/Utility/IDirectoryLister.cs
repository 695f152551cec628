/*
 * Declares a lookup that maps a directory path to its newest file's name.
 */
namespace AlraLio.Utility
{
    public interface IDirectoryLister
    {
        string NewestFile(string strDirectory);
    }
}
