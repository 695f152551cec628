using ATSIICore.Connection.Exact;

namespace Handheld
{
    public static class HandheldDeviceFactory
    {
        private static IInstrumentConnectionAries s_deviceExact;

        /// <summary>
        /// The eXact device the program is connected to, or null when there is none.
        /// </summary>
        public static IInstrumentConnectionAries GetDeviceExact()
        {
            return s_deviceExact;
        }

        public static void SetDeviceExact(IInstrumentConnectionAries deviceExact)
        {
            s_deviceExact = deviceExact;
        }
    }
}
