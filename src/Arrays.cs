/*
 * Returns the params arguments as an array, for building arrays inline.
 */
namespace ATSII
{
    class Arrays
    {
        public static T[] NewArray<T>(params T[] array)
        {
            return array;
        }
    }
}
