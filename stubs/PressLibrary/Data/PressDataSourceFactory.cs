// Replacement for the maker's PressLibrary.Data.PressDataSourceFactory, written from this program's calls.
using ATSIICore.Database;

namespace PressLibrary.Data
{
    /// <summary>
    /// Makes the data source of the template presses (those new jobs are made from).
    /// </summary>
    public class PressDataSourceFactory
    {
        public virtual PressDataSource CreateTemplatePressDataSource()
        {
            return new PressDataSource(DataStore.Current);
        }
    }
}
