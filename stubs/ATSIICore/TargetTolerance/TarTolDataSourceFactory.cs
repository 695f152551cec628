// Replacement for the maker's ATSIICore.TargetTolerance.TarTolDataSourceFactory, written from this program's calls.
using ATSII.TarTols.Data;

namespace ATSIICore.TargetTolerance
{
    /// <summary>
    /// Makes the data source the targets and tolerances of a job are stored through.
    /// </summary>
    public class TarTolDataSourceFactory
    {
        public virtual DBTarTolDataSource CreateCurrentTarTolDataSource(int iJobID)
        {
            return new DBTarTolDataSource(iJobID);
        }
    }
}
