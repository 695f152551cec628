// Replacement for the maker's AlraLio.IconManipulation namespace: the program imports it, but the one name it
// uses there, SelectionCustomPainter, is a using alias of AlraLio.UI.SeriesHolder.UI.CustomSerieSelectorPainter.
namespace AlraLio.IconManipulation
{
}
