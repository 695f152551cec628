// Replacement for the maker's PDTStateData (global namespace), written from this program's calls:
// the program names only its Pair type, in a using alias (CalculatedAttributeTraitValues), where
// other using directives do not apply, so the type stands outside any namespace.
public class PDTStateData
{
    public class Pair<TFirst, TSecond>
    {
    }
}
