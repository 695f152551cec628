// P8: the program's own type, written from this program's calls (skeleton; P8 fills it in).
using ATSIICore.Targets;

namespace ATSII.TarTols.Data
{
    /// <summary>
    /// Makes the data source of the per-key targets. (Written by P4 with DBSpecificKeyTargetsDataSource;
    /// P8 owns this type.)
    /// </summary>
    public class SpecificKeyTargetsDataSourceFactory
    {
        public virtual DBSpecificKeyTargetsDataSource BuildDBSpecificKeyTargetsDataSource()
        {
            return new DBSpecificKeyTargetsDataSource();
        }
    }
}
