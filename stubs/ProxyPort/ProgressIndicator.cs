// Replacement for the maker's ProxyPort.ProgressIndicator, written from this program's calls.
using System;

namespace ProxyPort
{
    /// <summary>
    /// Reports how far a long profile computation has come (0 to 100 percent, with a message) to a
    /// callback, which answers whether to go on.
    /// </summary>
    public class ProgressIndicator
    {
        private readonly Func<int, string, bool> m_report;

        public ProgressIndicator(Func<int, string, bool> report)
        {
            m_report = report;
        }

        /// <summary>False when the callback asks to stop.</summary>
        internal bool Report(int iPercent, string strMessage)
        {
            return m_report == null || m_report(Math.Max(0, Math.Min(100, iPercent)), strMessage);
        }
    }
}
