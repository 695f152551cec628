// Replacement for the maker's AlraLio.Utility.Database.ScriptUtility, written from this program's calls.
namespace AlraLio.Utility.Database
{
    public static class ScriptUtility
    {
        /// <summary>The script utility the archive model is given. The data store runs no SQL scripts, so it has nothing to do.</summary>
        public static IScriptUtility CreateScriptUtility()
        {
            return new NoScripts();
        }

        private class NoScripts : IScriptUtility
        {
        }
    }
}
