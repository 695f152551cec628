// Replacement for the maker's AlraLio.Help.UI.BtnMoveLeft, written from this program's calls.
namespace AlraLio.Help.UI
{
    /// <summary>The move-left button of the ink well dialogs; the maker's arrow pictures are not
    /// here, so it shows an arrow as its text.</summary>
    public class BtnMoveLeft : AlraLio.UI.Scalable.Control.ScalableButton
    {
        public BtnMoveLeft()
        {
            Text = "<";
        }
    }
}
