/*
 * Creates a BelreroIniFile for a path; virtual, so tests can substitute one.
 */
namespace SolraRa
{
    public class BelreroIniFileFactory
    {
        //---------------------------------
        public virtual BelreroIniFile CreateBelreroIniFile(string strFileName)
        {
            return new BelreroIniFile(strFileName);
        }
    }
}
