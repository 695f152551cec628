/*
 * Tracks the OK sheet index for the front and back of a job and whether an OK sheet is set. It
 * raises events so a listener can mark the sheet or load it. Indices start at -1 for "not set",
 * and a common OK sheet puts the same index on both sides. m_EOKSheetSide keeps one marker per
 * side, slot 0 for front and slot 1 for back; IsOKSheetOnCurrentSide, JumpToOkSheet and the delete
 * logic read these markers. Setting and deleting act on whichever side IJobSheetSide reports as
 * current at the time of the call.
 */
#region "Using"

using ATSIICore.Sheets;

#endregion

namespace ATSII
{
    public class OkSheetTracker
    {
        /// <summary>
        /// The handler's return value becomes the result of SetOKSheet.
        /// </summary>
        public delegate bool SetSheetAsOKSheetDelegate(int iSheetIndex, bool bSetAllSide);

        public delegate void LoadElementDelegate(int iElement);

        public event SetSheetAsOKSheetDelegate eSetSheetAsOKSheet;

        public event LoadElementDelegate eLoadElement;

        /// <summary>
        /// -1 is used because 0 is a valid sheet index.
        /// </summary>
        private const int OKSHEET_NOTSET = -1;

        private int m_iFrontOkSheetIndex = OKSHEET_NOTSET;
        private int m_iBackOkSheetIndex = OKSHEET_NOTSET;
        private IJobSheetSide m_jobSheetSide;

        private bool m_bAllowsCommonOKSheet;
        private bool m_bIsCommonOKSheetSet;
        private EOKSheetSide[] m_EOKSheetSide;
        private bool m_bIsOKSheetSet;

        public OkSheetTracker(IJobSheetSide jobSheetSide, bool bAllowsCommonOkSheet)
        {
            ReInitOkSheetTracker(jobSheetSide, bAllowsCommonOkSheet, OKSHEET_NOTSET, OKSHEET_NOTSET, false);
        }

        public void ReInitOkSheetTracker(IJobSheetSide jobSheetSide, bool bAllowsCommonOkSheet)
        {
            ReInitOkSheetTracker(jobSheetSide, bAllowsCommonOkSheet, OKSHEET_NOTSET, OKSHEET_NOTSET, false);
        }

        public void ReInitOkSheetTracker(IJobSheetSide jobSheetSide, bool bAllowsCommonOkSheet, int iFrontOKSheetIndex)
        {
            ReInitOkSheetTracker(jobSheetSide, bAllowsCommonOkSheet, iFrontOKSheetIndex, OKSHEET_NOTSET, false);
        }

        /// <summary>
        /// Resets both side markers to INVALID and the set flag to false, even when indices are
        /// passed in. After ReInit with a front index of 4, IsOKSheetSet is false and JumpToOkSheet
        /// returns false until SetOKSheet is called.
        /// </summary>
        public void ReInitOkSheetTracker(IJobSheetSide jobSheetSide, bool bAllowsCommonOkSheet, int iFrontOKSheetIndex, int iBackOKSheetIndex, bool bCommonOKSheetSet)
        {
            m_iFrontOkSheetIndex = iFrontOKSheetIndex;
            m_iBackOkSheetIndex = iBackOKSheetIndex;
            m_jobSheetSide = jobSheetSide;
            m_bAllowsCommonOKSheet = bAllowsCommonOkSheet;
            m_bIsCommonOKSheetSet = bCommonOKSheetSet;
            m_EOKSheetSide = new EOKSheetSide[] {EOKSheetSide.INVALID, EOKSheetSide.INVALID};
            m_bIsOKSheetSet = false;
        }

        public bool SetOKSheet(int iOKSheetIndex)
        {
            return SetOKSheet(iOKSheetIndex, false);
        }

        public bool SetOKSheet(int iOKSheetIndex, bool bCommonOKSheetIsSet)
        {
            // With the one-argument overload, the OK sheet is always stored for the current side
            // only.
            return OnSetSheetAsOKSheet(iOKSheetIndex, bCommonOKSheetIsSet);
        }

        public bool IsOKSheetSet()
        {
            return m_bIsOKSheetSet;
        }

        /// <summary>
        /// Toggles the side first when needed, so the index read is for the side that ends up
        /// showing. For example, with the OK sheet at index 2 on the back only and the front
        /// showing, it toggles to the back, raises eLoadElement(2) and returns true.
        /// </summary>
        public bool JumpToOkSheet()
        {
            if (IsOKSheetSet())
            {
                if (!IsOKSheetOnCurrentSide())
                {
                    m_jobSheetSide.ToggleSheetFrontBack();
                }

                int elementToLoad = GetOKSheetIndex();
                if (elementToLoad == OKSHEET_NOTSET) return false; //0 might be ok sheet

                OnLoadSheet(elementToLoad);
                return true;
            }

            return false;
        }

        /// <summary>
        /// True only when the marker for the side now showing is set. A common OK sheet set from
        /// the front marks only the front.
        /// </summary>
        public bool IsOKSheetOnCurrentSide()
        {
            return ((m_EOKSheetSide[0] == EOKSheetSide.FRONT) && (m_jobSheetSide.IsSheetFront())) ||
                   (
                       (m_EOKSheetSide[1] == EOKSheetSide.BACK) &&
                       (!m_jobSheetSide.IsSheetFront()));
        }

        /// <summary>
        /// For a common OK sheet, both indices are cleared, and the later SetOKSheetSide clears
        /// both markers. Otherwise only the current side is cleared, and the flag stays true if the
        /// other side is still marked.
        /// </summary>
        public void OKSheetDeleted()
        {
            m_bIsOKSheetSet = false;
            if (m_bIsCommonOKSheetSet)
            {
                m_iFrontOkSheetIndex = OKSHEET_NOTSET;
                m_iBackOkSheetIndex = OKSHEET_NOTSET;
                m_bIsCommonOKSheetSet = false;
            }
            else
            {
                if(m_jobSheetSide.IsSheetFront())
                {
                    m_iFrontOkSheetIndex = OKSHEET_NOTSET;
                    m_EOKSheetSide[0] = EOKSheetSide.INVALID;
                    m_bIsOKSheetSet = IsOKSheetOnBack();
                }
                else
                {
                    m_iBackOkSheetIndex = OKSHEET_NOTSET;
                    m_EOKSheetSide[1] = EOKSheetSide.INVALID;
                    m_bIsOKSheetSet = IsOKSheetOnFront();
                }
            }

            // If no side is marked, this puts both markers back to INVALID.
            if (!m_bIsOKSheetSet)
                SetOKSheetSide();

        }

        protected int GetOKSheetIndex()
        {
            if (m_jobSheetSide.IsSheetFront())
            {
                return m_iFrontOkSheetIndex;
            }
            
            return m_iBackOkSheetIndex;
        }

        protected bool IsOKSheetOnFront()
        {
            return m_EOKSheetSide[0] == EOKSheetSide.FRONT;
        }


        protected bool IsOKSheetOnBack()
        {
            return m_EOKSheetSide[1] == EOKSheetSide.BACK;
        }

        /// <summary>
        /// Only FRONT and BACK select a slot; any other value returns INVALID.
        /// </summary>
        protected EOKSheetSide GetOKSheetSide(EOKSheetSide eOKSheetSide)
        {
            if (eOKSheetSide == EOKSheetSide.FRONT)
            {
                return m_EOKSheetSide[0];
            }
            if (eOKSheetSide == EOKSheetSide.BACK)
            {
                return m_EOKSheetSide[1];
            }
            return EOKSheetSide.INVALID;
        }


        /// <summary>
        /// State is updated before the event is raised, so handlers see the new indices and
        /// markers. The method returns false when nobody has subscribed.
        /// </summary>
        protected virtual bool OnSetSheetAsOKSheet(int iOKSheetIndex, bool bSetAsCommonOKSheet)
        {
            m_bIsOKSheetSet = true;
            m_bIsCommonOKSheetSet = bSetAsCommonOKSheet;

            if (!m_bIsCommonOKSheetSet)
            {
                if (m_jobSheetSide.IsSheetFront())
                {
                    m_iFrontOkSheetIndex = iOKSheetIndex;
                }
                else
                {
                    m_iBackOkSheetIndex = iOKSheetIndex;
                }
            }
            else
            {
                // A common sheet stores the index for both sides, but SetOKSheetSide below marks
                // only the current side. On the other side, JumpToOkSheet therefore toggles back.
                m_iFrontOkSheetIndex = iOKSheetIndex;
                m_iBackOkSheetIndex = iOKSheetIndex;
            }
            
            //Set Sheet Side based on new settings
            SetOKSheetSide();
            if (eSetSheetAsOKSheet != null)
            {
                return eSetSheetAsOKSheet(iOKSheetIndex, bSetAsCommonOKSheet);
            }
            return false;
        }

        /// <summary>
        /// While set, this only adds the marker for the current side and never clears the other
        /// side's marker. Both markers are cleared only when no OK sheet is set.
        /// </summary>
        public void SetOKSheetSide()
        {
            if (m_bIsOKSheetSet)
            {
                if (m_jobSheetSide.IsSheetFront())
                    m_EOKSheetSide[0] = EOKSheetSide.FRONT;
                else
                    m_EOKSheetSide[1] = EOKSheetSide.BACK;
            }
            else
            {
                m_EOKSheetSide[0] = EOKSheetSide.INVALID;
                m_EOKSheetSide[1] = EOKSheetSide.INVALID;
            }
        }

        /// <summary>
        /// Loading is left to the subscriber; with no subscriber, nothing is loaded, but
        /// JumpToOkSheet still returns true.
        /// </summary>
        protected virtual void OnLoadSheet(int iElementToLoad)
        {
            if (eLoadElement != null)
            {
                eLoadElement(iElementToLoad);
            }
        }
    }
}
