// Replacement for the maker's AlraLio.UI.TigerStudio.Buttons.BtnBlank, written from this program's calls: a ScalableButton
// that differs from it only in the pictures its designer code loads.
namespace AlraLio.UI.TigerStudio.Buttons
{
    public class BtnBlank : AlraLio.UI.Scalable.Control.ScalableButton
    {
    }
}
