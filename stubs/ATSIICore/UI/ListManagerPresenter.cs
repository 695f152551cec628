// Replacement for the maker's ATSIICore.UI.ListManagerPresenter<T>, written from this program's calls: keeps a list
// model and the dialog that shows the list in step.
using System;
using System.Collections.Generic;
using System.Reflection;
using AlraLio.Utility;
using AlraLio.Utility.Mvp;

namespace ATSIICore.UI
{
    /// <summary>
    /// The view is a dialog with a list: a settable List (IList&lt;T&gt;), a readable Selection
    /// and a SelectionChanged event (GenericEventHandler), as the program's list dialogs have.
    /// The model's list is shown when the presenter is made and whenever the model sets a new one;
    /// what the user selects becomes the model's selection.
    /// </summary>
    public class ListManagerPresenter<T>
    {
        private readonly IListManagerModel<T> _model;
        private readonly object _view;
        private readonly PropertyInfo _viewList;
        private readonly PropertyInfo _viewSelection;
        private List<T> _shownList;

        public ListManagerPresenter(IListManagerModel<T> model, object view)
        {
            _model = model;
            _view = view;
            Type viewType = view.GetType();
            _viewList = viewType.GetProperty("List", BindingFlags.Public | BindingFlags.Instance);
            _viewSelection = viewType.GetProperty("Selection", BindingFlags.Public | BindingFlags.Instance);
            EventInfo selectionChanged = viewType.GetEvent("SelectionChanged", BindingFlags.Public | BindingFlags.Instance);
            if (_viewList == null || _viewSelection == null || selectionChanged == null
                || selectionChanged.EventHandlerType != typeof(GenericEventHandler))
            {
                throw new ArgumentException("The view has no List, Selection and SelectionChanged.", "view");
            }
            selectionChanged.AddEventHandler(view, new GenericEventHandler(OnViewSelectionChanged));
            _model.SelectionChanged += OnModelSelectionChanged;
            ShowList();
        }

        private void OnModelSelectionChanged()
        {
            if (!ReferenceEquals(_shownList, _model.List))
            {
                ShowList();
            }
        }

        private void OnViewSelectionChanged()
        {
            object selection = _viewSelection.GetValue(_view, null);
            _model.Selection = selection is T ? (T)selection : default(T);
        }

        private void ShowList()
        {
            _shownList = _model.List;
            _viewList.SetValue(_view, new List<T>(_shownList), null);
        }
    }
}
