// Replacement for the maker's ATSIICore.JobLoading.DBTemplatePressLoader, written from this program's calls.
using PressInterface;
using PressLibrary.Data;

namespace ATSIICore.JobLoading
{
    /// <summary>Loads the press by name from the template presses of the data store.</summary>
    public class DBTemplatePressLoader : PressLoader
    {
        public DBTemplatePressLoader()
        {
        }

        public override Press LoadPress(string strPressName)
        {
            return new PressDataSourceFactory().CreateTemplatePressDataSource().LoadPress(strPressName);
        }
    }
}
