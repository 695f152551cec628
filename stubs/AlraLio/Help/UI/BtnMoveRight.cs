// Replacement for the maker's AlraLio.Help.UI.BtnMoveRight, written from this program's calls.
namespace AlraLio.Help.UI
{
    /// <summary>The move-right button of the ink well dialogs; the maker's arrow pictures are not
    /// here, so it shows an arrow as its text.</summary>
    public class BtnMoveRight : AlraLio.UI.Scalable.Control.ScalableButton
    {
        public BtnMoveRight()
        {
            Text = ">";
        }
    }
}
