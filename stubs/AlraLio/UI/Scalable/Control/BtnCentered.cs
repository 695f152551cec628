// Replacement for the maker's AlraLio.UI.Scalable.Control.BtnCentered, written from this program's calls: a ScalableButton
// that differs from it only in the pictures its designer code loads.
namespace AlraLio.UI.Scalable.Control
{
    public class BtnCentered : AlraLio.UI.Scalable.Control.ScalableButton
    {
    }
}
