// Replacement for the maker's ATSIICore.JobLoading.DBTemplatePressLoader, written from this program's calls (loading comes with the template press data source).
namespace ATSIICore.JobLoading
{
    public class DBTemplatePressLoader
    {
        public DBTemplatePressLoader()
        {
        }
    }
}
