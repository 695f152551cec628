// Replacement for the maker's ATSIICore.Inks.InkDefinition, written from this program's calls.
namespace ATSIICore.Inks
{
    /// <summary>The definition of an ink in a colour library (what a library stores for an ink by name).</summary>
    public class InkDefinition
    {
        public InkDefinition()
        {
        }
    }
}
