// Replacement for the maker's AlraLio.UI.EFont, written from this program's calls: the program
// names it only in a using alias (FrmG7Summary.8.cs) and calls nothing on it.
namespace AlraLio.UI
{
    public class EFont
    {
    }
}
