// Replacement for the maker's PressTool.MeasurementCollection, written from this program's calls:
// the program names only its element type, as a key part of an alias (CalculatedAttributeTraitValues).
namespace PressTool
{
    public class MeasurementCollection
    {
        public class MeasurementElement
        {
        }
    }
}
