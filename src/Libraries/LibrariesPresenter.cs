/*
 * Keeps any number of library views in step with one model. On each Update it reads the list and
 * the selection once, then pushes both to every view, list before selection.
 */
using AlraLio.Utility;

namespace ATSII.Libraries
{
    internal class LibrariesPresenter 
    {
        private readonly ILibrariesView[] m_view;
        private readonly ILibrariesModel m_model;

        public LibrariesPresenter(ILibrariesModel model, ILibrariesView[] view)
        {
            m_view = view;
            m_model = model;

            m_model.Update += UpdateLibrariesInView;

        }

        private void UpdateLibrariesInView()
        {
            string[] libraries = m_model.Libraries;
            string selection = m_model.Selection;
            foreach (var view in m_view)
            {
                view.UpdateLibraries(libraries);
                view.LibrarySelection = selection;
            }
        }
        
    }
}
