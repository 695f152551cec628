// Replacement for the maker's ATSIICore.Sheets.IteratorLoaderController, written from this program's calls.
namespace ATSIICore.Sheets
{
    /// <summary>
    /// Steps through the sheets of the current side of a job's sheets model: which sheet is
    /// shown (0-based index; sheet numbers are the index plus one), loading another, deleting.
    /// Each side of a perfecting job keeps its own current sheet.
    /// </summary>
    public class IteratorLoaderController
    {
        private const int START_INDEX = 0;
        private const int NO_ELEMENT = -1;

        private SheetsModel m_sheetsModel;
        private readonly int[] m_iCurrentIndexOfSide = { NO_ELEMENT, NO_ELEMENT };

        /// <summary>The current sheet's index on the side shown now (front or back).</summary>
        private int m_iCurrentIndex
        {
            get { return m_iCurrentIndexOfSide[IsFront() ? 0 : 1]; }
            set { m_iCurrentIndexOfSide[IsFront() ? 0 : 1] = value; }
        }

        /// <summary>For controllers that answer for themselves (mocks).</summary>
        protected IteratorLoaderController()
        {
        }

        public IteratorLoaderController(SheetsModel sheetsModel)
        {
            ReInit(sheetsModel);
        }

        /// <summary>Works on another sheets model; the last sheet of each side becomes its current one (nothing is loaded).</summary>
        public virtual void ReInit(SheetsModel sheetsModel)
        {
            m_sheetsModel = sheetsModel;
            m_iCurrentIndexOfSide[0] = sheetsModel == null ? NO_ELEMENT : sheetsModel.GetSheets(true).Count - 1;
            m_iCurrentIndexOfSide[1] = sheetsModel == null ? NO_ELEMENT : sheetsModel.GetSheets(false).Count - 1;
        }

        private bool IsFront()
        {
            return m_sheetsModel == null || m_sheetsModel.IsSheetFront();
        }

        /// <summary>Works on another sheets model and loads the sheet with that number (1-based).</summary>
        public virtual void ReInit(SheetsModel sheetsModel, int iSheetNumber)
        {
            ReInit(sheetsModel);
            LoadElement(iSheetNumber);
        }

        public virtual int GetStartIndex()
        {
            return START_INDEX;
        }

        public virtual int GetNumberOfElement()
        {
            return m_sheetsModel == null ? 0 : m_sheetsModel.GetNumOfElement();
        }

        public virtual int GetCurrentIndex()
        {
            return m_iCurrentIndex;
        }

        /// <summary>True when the current side has no measured sheet.</summary>
        public virtual bool IsEmpty()
        {
            for (int i = 0; i < GetNumberOfElement(); i++)
            {
                Sheet sheet = m_sheetsModel.GetSheet(i);
                if (sheet != null && !sheet.IsEmpty())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>True when a side of the job (either side of a perfecting job) has no measured sheet.</summary>
        public virtual bool IsAnySideEmpty()
        {
            if (m_sheetsModel == null)
            {
                return true;
            }
            if (!m_sheetsModel.HasValidLastObjectOnSide(true))
            {
                return true;
            }
            return m_sheetsModel.IsPerfecting() && !m_sheetsModel.HasValidLastObjectOnSide(false);
        }

        /// <summary>The sheet shown now, or null when the side has none.</summary>
        public virtual IIsEmptyObject GetCurrentElement()
        {
            return m_sheetsModel == null ? null : m_sheetsModel.GetSheet(m_iCurrentIndex);
        }

        public virtual IIsEmptyObject GetFirstElement()
        {
            return m_sheetsModel == null ? null : m_sheetsModel.GetSheet(START_INDEX);
        }

        /// <summary>Loads the sheet with that number (1-based); false when the side has no such sheet.</summary>
        public virtual bool LoadElement(int iSheetNumber)
        {
            int iIndex = iSheetNumber - 1;
            if (m_sheetsModel == null || iIndex < START_INDEX || iIndex >= GetNumberOfElement())
            {
                return false;
            }
            m_iCurrentIndex = iIndex;
            m_sheetsModel.LoadSheet(iIndex);
            return true;
        }

        /// <summary>Shows an empty sheet (the side has no sheet yet).</summary>
        public virtual void LoadEmptyElement()
        {
            m_iCurrentIndex = GetNumberOfElement() - 1;
            if (m_sheetsModel != null)
            {
                m_sheetsModel.LoadSheet(NO_ELEMENT);
            }
        }

        public virtual bool LoadLast()
        {
            return LoadElement(GetNumberOfElement());
        }

        /// <summary>Loads the sheet shown now again; false when there is none.</summary>
        public virtual bool ReloadCurrent()
        {
            return LoadElement(m_iCurrentIndex + 1);
        }

        /// <summary>A measurement added a sheet: it becomes the current one (its data has already gone to the listeners).</summary>
        public virtual void OnNewElement()
        {
            m_iCurrentIndex = GetNumberOfElement() - 1;
        }

        /// <summary>
        /// Deletes the sheet shown now and shows the one that takes its place (the last one when
        /// the deleted sheet was the last); false when there was no sheet.
        /// </summary>
        public virtual bool DeleteCurrentElement()
        {
            if (m_sheetsModel == null || !m_sheetsModel.RemoveSheet(m_iCurrentIndex))
            {
                return false;
            }
            int iCount = GetNumberOfElement();
            if (iCount == 0)
            {
                LoadEmptyElement();
            }
            else
            {
                LoadElement(System.Math.Min(m_iCurrentIndex, iCount - 1) + 1);
            }
            return true;
        }

        /// <summary>
        /// Deletes the last sheet of the side (a measurement that did not complete) and shows the
        /// current sheet again (an empty sheet when the side has none): the measurement's start
        /// had cleared the listeners (graphs).
        /// </summary>
        public virtual bool DeleteLastElement()
        {
            if (m_sheetsModel == null || !m_sheetsModel.RemoveSheet(GetNumberOfElement() - 1))
            {
                return false;
            }
            if (m_iCurrentIndex >= GetNumberOfElement())
            {
                m_iCurrentIndex = GetNumberOfElement() - 1;
            }
            if (!ReloadCurrent())
            {
                LoadEmptyElement();
            }
            return true;
        }
    }
}
