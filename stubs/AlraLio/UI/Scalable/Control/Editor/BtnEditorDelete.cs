// Replacement for the maker's AlraLio.UI.Scalable.Control.Editor.BtnEditorDelete, written from this program's calls: a ScalableButton
// that differs from it only in look (a cross when it has no picture and no text).
namespace AlraLio.UI.Scalable.Control.Editor
{
    public class BtnEditorDelete : AlraLio.UI.Scalable.Control.ScalableButton
    {
        private protected override string Glyph
        {
            get { return "\u2715"; }
        }
    }
}
