// Replacement for the maker's ATSIICore.JobLoading.JobLoaderBase, written from this program's calls.
using ATSIICore.Database;

namespace ATSIICore.JobLoading
{
    /// <summary>
    /// What every job loader shares: the project settings kept in the data store ("Projects"
    /// table, one record per project, found by its "Name").
    /// </summary>
    public abstract class JobLoaderBase
    {
        protected const string PROJECTS_TABLE = "Projects";

        /// <summary>
        /// Whether the project's jobs control by density only during make-ready (default true, as
        /// the INI job loader assumes for every job and TestJobLoaderFromSolrerexFile expects for a
        /// project without a record).
        /// </summary>
        protected virtual bool LoadUseDensityOnlyDuringMakeReady(string strProject)
        {
            Record project = FindProject(strProject);
            return project == null || project.GetBool("UseDensityOnlyDuringMakeReady", true);
        }

        /// <summary>Whether the paper is measured before the first patch of the colour bar (default true).</summary>
        protected virtual bool LoadAssumePaperBeforeColorBar(string strProject)
        {
            Record project = FindProject(strProject);
            return project == null || project.GetBool("AssumePaperBeforeColorBar", true);
        }

        /// <summary>The project's record, or null.</summary>
        protected static Record FindProject(string strProject)
        {
            if (string.IsNullOrEmpty(strProject))
            {
                return null;
            }
            return DataStore.Current.GetTable(PROJECTS_TABLE).FindBy("Name", strProject);
        }
    }
}
