// Replacement for the maker's AlraLio.Utility.Mvp.IListManagerModel<T>, written from this program's calls.
using System.Collections.Generic;

namespace AlraLio.Utility.Mvp
{
    /// <summary>A list shown to the user and the entry selected in it.</summary>
    public interface IListManagerModel<T>
    {
        List<T> List { get; set; }

        /// <summary>The selected entry; the default value (null) when none is.</summary>
        T Selection { get; set; }

        bool Contains(T item);

        event GenericEventHandler SelectionChanged;
    }
}
