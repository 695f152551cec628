// Replacement for the maker's ATSIICore.UI.SimpleListManagerModel<T>, written from this program's calls: a list shown
// to the user and the entry selected in it.
using System.Collections.Generic;
using AlraLio.Utility;
using AlraLio.Utility.Mvp;

namespace ATSIICore.UI
{
    /// <summary>
    /// Setting a new list clears a selection that is not in it. SelectionChanged is raised when the
    /// selection changes and when a new list is set (its presenter then shows the new list).
    /// </summary>
    public class SimpleListManagerModel<T> : IListManagerModel<T>
    {
        private readonly object _lock = new object();
        private List<T> _list = new List<T>();
        private T _selection;

        public event GenericEventHandler SelectionChanged;

        public List<T> List
        {
            get
            {
                lock (_lock)
                {
                    return _list;
                }
            }
            set
            {
                lock (_lock)
                {
                    _list = value ?? new List<T>();
                    if (_selection != null && !_list.Contains(_selection))
                    {
                        _selection = default(T);
                    }
                }
                GenericEventHandlerHelper.FireEvent(SelectionChanged);
            }
        }

        public T Selection
        {
            get
            {
                lock (_lock)
                {
                    return _selection;
                }
            }
            set
            {
                lock (_lock)
                {
                    if (EqualityComparer<T>.Default.Equals(_selection, value))
                    {
                        return;
                    }
                    _selection = value;
                }
                GenericEventHandlerHelper.FireEvent(SelectionChanged);
            }
        }

        public bool Contains(T item)
        {
            lock (_lock)
            {
                return _list.Contains(item);
            }
        }
    }
}
