/*
 * Holds the library list and the current selection for one or more views. Libraries asks the logic
 * afresh on every read, while Selection is stored here. Setting Selection, even to the same value,
 * or calling UpdateLibraries raises Update so listeners can re-read both.
 */
using AlraLio.Utility;

namespace ATSII.Libraries
{
    public class LibrariesModel : ILibrariesModel 
    {
        private readonly ILibrariesLogic m_logic;
        private string m_selection;

        public event GenericEventHandler Update;

        public LibrariesModel(ILibrariesLogic logic)
        {
            m_logic = logic;
        }

        public void UpdateLibraries()
        {
            GenericEventHandlerHelper.FireEvent(Update);
        }

        public string[] Libraries
        {
            get { return m_logic.GetAvailableLibraries(); }
        }

        public string Selection
        {
            get { return m_selection; }
            set
            {
                m_selection = value;
                UpdateLibraries();
            }
        }
    }
}
