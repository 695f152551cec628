/*
 * Builds a new List from the params arguments, copying them into it.
 */
namespace ATSII
{
    using System.Collections.Generic;

    class Lists
    {
        public static List<T> NewList<T>(params T[] list)
        {
            return new List<T>(list);
        }
    }
}
