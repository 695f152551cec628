// Replacement for the maker's ATSIICore.JobLoading.PressLoaderFromMemory, written from this program's calls.
using PressInterface;

namespace ATSIICore.JobLoading
{
    /// <summary>Gives a press that is already loaded, whatever name is asked for.</summary>
    public class PressLoaderFromMemory : PressLoader
    {
        private readonly Press m_press;

        public PressLoaderFromMemory(Press press)
        {
            m_press = press;
        }

        public override Press LoadPress(string strPressName)
        {
            return m_press;
        }
    }
}
