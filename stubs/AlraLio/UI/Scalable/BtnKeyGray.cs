// Replacement for the maker's AlraLio.UI.Scalable.BtnKeyGray, written from this program's calls: a ScalableButton
// that differs from it only in the pictures its designer code loads.
namespace AlraLio.UI.Scalable
{
    public class BtnKeyGray : AlraLio.UI.Scalable.Control.ScalableButton
    {
    }
}
