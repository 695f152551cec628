using ATSIICore.Targets;

namespace ATSII.TarTols.Data
{
    /// <summary>
    /// Makes the data source of the per-key targets.
    /// </summary>
    public class SpecificKeyTargetsDataSourceFactory
    {
        public virtual DBSpecificKeyTargetsDataSource BuildDBSpecificKeyTargetsDataSource()
        {
            return new DBSpecificKeyTargetsDataSource();
        }
    }
}
