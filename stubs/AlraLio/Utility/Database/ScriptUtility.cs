// Replacement for the maker's AlraLio.Utility.Database.ScriptUtility, written from this program's calls.
namespace AlraLio.Utility.Database
{
    /// <summary>The database script helper handed to the archive model. With the data kept in
    /// XML files there are no database scripts to run; the program asks nothing else of it.</summary>
    public class ScriptUtility
    {
        private ScriptUtility()
        {
        }

        public static ScriptUtility CreateScriptUtility()
        {
            return new ScriptUtility();
        }
    }
}
