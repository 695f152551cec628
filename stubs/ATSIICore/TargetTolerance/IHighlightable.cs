// Replacement for the maker's ATSIICore.TargetTolerance.IHighlightable, written from this program's calls.
namespace ATSIICore.TargetTolerance
{
    /// <summary>
    /// A view that can be highlighted while its target is being edited.
    /// </summary>
    public interface IHighlightable
    {
        bool Highlight { set; }
    }
}
