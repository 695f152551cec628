// Replacement for the maker's ProxyPort.AItemIlluminantObserver, written from this program's calls.
namespace ProxyPort
{
    /// <summary>
    /// An illuminant and observer pair, with the names a CGATS file gives them.
    /// </summary>
    public class AItemIlluminantObserver
    {
        private readonly mgIlluminant m_illuminant;
        private readonly mgObserver m_observer;

        public AItemIlluminantObserver(mgIlluminant illuminant, mgObserver observer)
        {
            m_illuminant = illuminant;
            m_observer = observer;
        }

        public mgIlluminant GetIlluminant()
        {
            return m_illuminant;
        }

        public mgObserver GetObserver()
        {
            return m_observer;
        }

        /// <summary>The illuminant's name (D50, D65, A ...).</summary>
        public string GetIlluminantString()
        {
            return m_illuminant.ToString().Substring("MG_ILLUM_".Length);
        }

        /// <summary>The observer's field in degrees (2 or 10).</summary>
        public string GetObserverString()
        {
            return m_observer == mgObserver.MG_OBS_10DEG ? "10" : "2";
        }
    }
}
