// Replacement for the maker's ColorRegionViewer.LockPatchModifier, written from this program's calls.
using System;
using ATSIICore.Inks;

namespace ColorRegionViewer
{
    /// <summary>
    /// Reads and moves the lock patch colour bar recognition found.
    /// </summary>
    public class LockPatchModifier
    {
        private readonly IRecognitionInformation m_recognitionInformation;

        public LockPatchModifier(IRecognitionInformation recognitionInformation)
        {
            if (recognitionInformation == null)
                throw new ArgumentNullException("recognitionInformation");
            m_recognitionInformation = recognitionInformation;
        }

        internal bool HasLockPatch
        {
            get { return m_recognitionInformation.IsRecognitionSet(); }
        }

        internal uint LockPatchIndex
        {
            get { return m_recognitionInformation.LockPatchIndex; }
        }

        internal void SetLockPatchIndex(uint iLockPatchIndex)
        {
            m_recognitionInformation.SetLockPatchIndex(iLockPatchIndex);
        }
    }
}
