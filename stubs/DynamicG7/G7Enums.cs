// Replacement for the maker's DynamicG7.G7Enums, written from this program's calls: the holder of
// the G7 enumerations that FrmG7Summary imports statically (it uses none of them by name).
namespace DynamicG7
{
    public static class G7Enums
    {
    }
}
