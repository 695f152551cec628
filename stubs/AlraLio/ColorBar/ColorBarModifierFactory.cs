// Replacement for the maker's AlraLio.ColorBar.ColorBarModifierFactory, written from this program's calls: the
// colour bar dialog hands one to the shifter logic, which asks nothing of it (the dialog rebuilds its own colour
// bar modifiers after a shift).
namespace AlraLio.ColorBar
{
    public class ColorBarModifierFactory
    {
    }
}
