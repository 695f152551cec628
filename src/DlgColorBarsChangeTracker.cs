/*
 * Records, separately for the front and the back, whether the color bars or their location changed
 * and whether the color bar height changed. The Set methods raise one of the four flags, the Reset
 * methods clear one, and HasAnyColorBarModificationsBeenMade reports true while any flag is still
 * raised. Every flag starts false, so a new tracker reports no changes.
 */
namespace ATSII
{
    public class DlgColorBarsChangeTracker
    {
        /// <summary>
        /// Front flag for bar or location changes; unlike the other three flags it has no Front
        /// suffix, and its back counterpart follows.
        /// </summary>
        private bool m_bColorBarOrColorBarLocationChanged;
        private bool m_bColorBarOrColorBarLocationChangedBack;
        private bool m_bColorBarHeightChangedFront;
        private bool m_bColorBarHeightChangedBack;

        /// <summary>
        /// A true bFront picks the front flag and false picks the back one; raising a flag that is
        /// already set has no further effect.
        /// </summary>
        public virtual void SetColorBarModificationsMade(bool bFront)
        {
            if (bFront)
                m_bColorBarOrColorBarLocationChanged = true;
            else
                m_bColorBarOrColorBarLocationChangedBack = true;
        }

        public virtual void SetColorBarHeightModificationsMade(bool bFront)
        {
            if (bFront)
                m_bColorBarHeightChangedFront = true;
            else
                m_bColorBarHeightChangedBack = true;
        }

        /// <summary>
        /// Clears only the bar or location flag for one side, so the height flags and the other
        /// side's flag can still keep HasAnyColorBarModificationsBeenMade true.
        /// </summary>
        public virtual void ResetColorBarModificationsMadeFor(bool bFront)
        {
            if (bFront)
                m_bColorBarOrColorBarLocationChanged = false;
            else
                m_bColorBarOrColorBarLocationChangedBack = false;
        }

        public virtual void ResetColorBarHeightModificationsMade(bool bFront)
        {
            if (bFront)
                m_bColorBarHeightChangedFront = false;
            else
                m_bColorBarHeightChangedBack = false;
        }

        // ===============================================================
        // PROPERTIES
        // ===============================================================
        public virtual bool HasAnyColorBarModificationsBeenMade
        {
            get
            {
                // Example: if only SetColorBarHeightModificationsMade(false) was called, the first
                // two terms are false but the height term is true, so the result is true.
                return HasColorBarOrColorBarLocationChangedFront ||
                    HasColorBarOrColorBarLocationChangedBack ||
                    HasColorBarHeightModificationsBeenMade;
            }
        }

        private bool HasColorBarHeightModificationsBeenMade
        {
            get
            {
                return (HasColorBarHeightChangedFront || HasColorBarHeightChangedBack);
            }
        }

        private bool HasColorBarOrColorBarLocationChangedFront
        {
            get
            {
                return m_bColorBarOrColorBarLocationChanged;
            }
        }

        private bool HasColorBarOrColorBarLocationChangedBack
        {
            get
            {
                return m_bColorBarOrColorBarLocationChangedBack;
            }
        }

        private bool HasColorBarHeightChangedFront
        {
            get
            {
                return m_bColorBarHeightChangedFront;
            }
        }

        private bool HasColorBarHeightChangedBack
        {
            get
            {
                return m_bColorBarHeightChangedBack;
            }
        }
    }
}
