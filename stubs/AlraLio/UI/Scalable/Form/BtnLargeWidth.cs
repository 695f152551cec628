// Replacement for the maker's AlraLio.UI.Scalable.Form.BtnLargeWidth, written from this program's calls: a ScalableButton
// that differs from it only in the pictures its designer code loads.
namespace AlraLio.UI.Scalable.Form
{
    public class BtnLargeWidth : AlraLio.UI.Scalable.Control.ScalableButton
    {
    }
}
