// Part of the replacement for the maker's AlraLio.Utility.Database: what ScriptUtility.CreateScriptUtility returns.
namespace AlraLio.Utility.Database
{
    public interface IScriptUtility
    {
    }
}
