// Replacement for the maker's ATSIICore.Targets.ITargetDataSource, written from this program's calls.
using System.Collections;

namespace ATSIICore.Targets
{
    /// <summary>
    /// The targets of the colour libraries: what a library holds, and saving a job's target into one.
    /// </summary>
    public interface ITargetDataSource
    {
        /// <summary>
        /// The names of the targets (inks and papers) of a library.
        /// </summary>
        ArrayList ListTargetNames(string strLibraryName);

        void StoreTarget(Target target);
    }
}
