/*
 * Holds one polarized flag behind get and set methods, and a new instance starts unpolarized
 * because the constructor sets false.
 */
namespace ATSII
{
    public class PolarizedState : IPolarizedState
    {
        private bool m_bIsPolarized;
        public PolarizedState()
        {
            SetPolarized(false);
        }

        public bool GetPolarized()
        {
            return m_bIsPolarized;
        }

        public void SetPolarized(bool bPolarized)
        {
            m_bIsPolarized = bPolarized;
        }
    }
}
