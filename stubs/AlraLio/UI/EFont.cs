// Replacement for the maker's AlraLio.UI.EFont, written from this program's calls: the program
// names it only in a using alias (FrmG7Summary.DetailsTab.Designer.cs) and calls nothing on it.
namespace AlraLio.UI
{
    public class EFont
    {
    }
}
