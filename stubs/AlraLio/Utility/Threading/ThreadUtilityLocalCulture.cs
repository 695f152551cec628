// Replacement for the maker's AlraLio.Utility.Threading.ThreadUtilityLocalCulture, written from this program's calls.
using System.Globalization;
using System.Threading;

namespace AlraLio.Utility.Threading
{
    public static class ThreadUtilityLocalCulture
    {
        /// <summary>Starts a named background thread on the method, running in the culture given
        /// (the program's, so its texts and numbers read as on the main thread).</summary>
        public static Thread CreateAndStartThread(ThreadStart start, string name, CultureInfo culture)
        {
            Thread thread = new Thread(start);
            thread.Name = name;
            thread.IsBackground = true;
            if (culture != null)
            {
                thread.CurrentCulture = culture;
                thread.CurrentUICulture = culture;
            }
            thread.Start();
            return thread;
        }
    }
}
