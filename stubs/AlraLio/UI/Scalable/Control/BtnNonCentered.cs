// Replacement for the maker's AlraLio.UI.Scalable.Control.BtnNonCentered, written from this program's calls: a ScalableButton
// that differs from it only in the pictures its designer code loads.
namespace AlraLio.UI.Scalable.Control
{
    public class BtnNonCentered : AlraLio.UI.Scalable.Control.ScalableButton
    {
    }
}
